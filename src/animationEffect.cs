// The game's namespace animationEffect: GuideMng imports it; nothing in it is used.
namespace animationEffect { }
