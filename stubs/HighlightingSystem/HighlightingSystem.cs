// Stand-in for the HighlightingSystem library: the game only imports its namespace.
namespace HighlightingSystem { }
