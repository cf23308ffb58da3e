// Stand-in for the UIWidgets library: the game only imports its namespace.
namespace UIWidgets { }
