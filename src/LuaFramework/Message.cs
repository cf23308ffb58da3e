/*
 * Carries a name, an optional body and an optional type string to the controller; only the name is
 * fixed once built.
 */
namespace LuaFramework {
    /// <summary>
    /// The message that Facade.SendMessageCommand hands to the controller.
    /// </summary>
    public class Message : IMessage {
        public Message(string name, object body) : this(name, body, null) {
        }

        public Message(string name, object body, string type) {
            Name = name;
            Body = body;
            Type = type;
        }

        public string Name { get; private set; }

        public object Body { get; set; }

        public string Type { get; set; }

        public override string ToString() {
            // Null parts print as the word null, e.g. "Message Login Type null Body null".
            return "Message " + Name + " Type " + (Type ?? "null") + " Body " + (Body == null ? "null" : Body.ToString());
        }
    }
}
