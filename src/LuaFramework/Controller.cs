/*
 * Keeps two routing tables under one lock: message name to command type, and view to the names it
 * listens for. ExecuteCommand takes what it needs under the lock. It then either creates and runs
 * a fresh command or hands the message to each matching view, but never both.
 */
using System;
using System.Collections.Generic;

namespace LuaFramework {
    /// <summary>
    /// Routes a message by its name: to a new instance of the command registered for that name, else
    /// to every view registered for it.
    /// </summary>
    public class Controller : IController {
        private readonly Dictionary<string, Type> m_commandMap = new Dictionary<string, Type>();
        private readonly Dictionary<IView, List<string>> m_viewCmdMap = new Dictionary<IView, List<string>>();
        private readonly object m_syncRoot = new object();

        public void RegisterCommand(string messageName, Type commandType) {
            lock (m_syncRoot) {
                // Registering a name again replaces the earlier type rather than throwing.
                m_commandMap[messageName] = commandType;
            }
        }

        public void RegisterViewCommand(IView view, string[] commandNames) {
            lock (m_syncRoot) {
                List<string> names;
                if (!m_viewCmdMap.TryGetValue(view, out names)) {
                    names = new List<string>();
                    m_viewCmdMap.Add(view, names);
                }
                foreach (string name in commandNames) {
                    // Each name is kept once per view, so registering "a" twice leaves a single
                    // "a" and the view gets each message once.
                    if (!names.Contains(name)) names.Add(name);
                }
            }
        }

        public void ExecuteCommand(IMessage message) {
            Type commandType = null;
            List<IView> views = new List<IView>();
            lock (m_syncRoot) {
                // Views are searched only when no command owns the name, so a registered command
                // hides every view that listens for the same name.
                if (!m_commandMap.TryGetValue(message.Name, out commandType)) {
                    foreach (KeyValuePair<IView, List<string>> pair in m_viewCmdMap) {
                        if (pair.Value.Contains(message.Name)) views.Add(pair.Key);
                    }
                }
            }
            // The command or views run outside the lock, so they may register or remove commands.
            if (commandType != null) {
                // Each message gets a new instance, so a command keeps no state between messages.
                // The type needs a public parameterless constructor and must implement ICommand,
                // or the cast throws.
                ICommand command = (ICommand)Activator.CreateInstance(commandType);
                command.Execute(message);
                return;
            }
            foreach (IView view in views) {
                // Views are called in the order the map enumerates them, from the list copied
                // under the lock.
                view.OnMessage(message);
            }
        }

        public void RemoveCommand(string messageName) {
            lock (m_syncRoot) {
                m_commandMap.Remove(messageName);
            }
        }

        public void RemoveViewCommand(IView view, string[] commandNames) {
            lock (m_syncRoot) {
                List<string> names;
                if (!m_viewCmdMap.TryGetValue(view, out names)) return;
                foreach (string name in commandNames) {
                    names.Remove(name);
                }
                // A view left with no names is removed from the map, so ExecuteCommand no longer
                // scans it.
                if (names.Count == 0) m_viewCmdMap.Remove(view);
            }
        }

        public bool HasCommand(string messageName) {
            lock (m_syncRoot) {
                return m_commandMap.ContainsKey(messageName);
            }
        }
    }
}
