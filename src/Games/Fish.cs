// The game's namespace Games.Fish: animationManager imports it; nothing in it is used.
namespace Games.Fish { }
