using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Command routing through a Controller, and the managers: components of the one "GameManager"
    /// object, kept by name.
    /// </summary>
    public class Facade {
        protected IController m_controller;
        private readonly Dictionary<string, object> m_managers = new Dictionary<string, object>();
        private GameObject m_gameManager;

        protected Facade() {
            m_controller = new Controller();
        }

        public virtual void RegisterCommand(string commandName, Type commandType) {
            m_controller.RegisterCommand(commandName, commandType);
        }

        public virtual void RemoveCommand(string commandName) {
            m_controller.RemoveCommand(commandName);
        }

        public virtual bool HasCommand(string commandName) {
            return m_controller.HasCommand(commandName);
        }

        public void SendMessageCommand(string message, object body = null) {
            m_controller.ExecuteCommand(new Message(message, body));
        }

        /// <summary>
        /// The scene object named "GameManager", created (and kept over scene loads) when there is none.
        /// </summary>
        public GameObject AppGameManager {
            get {
                if (m_gameManager == null) {
                    m_gameManager = GameObject.Find(ManagerName.Game);
                    if (m_gameManager == null) {
                        m_gameManager = new GameObject(ManagerName.Game);
                        UnityEngine.Object.DontDestroyOnLoad(m_gameManager);
                    }
                }
                return m_gameManager;
            }
        }

        /// <summary>
        /// Adds T to the GameManager object under typeName; a name already taken keeps its living manager.
        /// </summary>
        public T AddManager<T>(string typeName) where T : Component {
            object result;
            // A manager destroyed with its object is replaced.
            if (m_managers.TryGetValue(typeName, out result) && (Component)result != null) {
                return (T)result;
            }
            T c = AppGameManager.AddComponent<T>();
            m_managers[typeName] = c;
            return c;
        }

        public T GetManager<T>(string typeName) where T : class {
            object manager;
            if (!m_managers.TryGetValue(typeName, out manager)) {
                return default(T);
            }
            return manager as T;
        }
    }
}
