/*
 * Passes messages between threads through one shared FIFO queue guarded by a mutex. The Write
 * methods enqueue under the lock, and the Read methods take the oldest item or return false when
 * the queue is empty. JSON strings and Hashtables share one queue, so a reader must match the type
 * of the item at the head.
 */
using System;
using System.Threading;
using System.Collections;
using UnityEngine;


namespace MessageControlSpace
{
	public class MessageControl
	{
		private Mutex m_MessageControlMutex;
		private Queue m_MsgQueue;
		
		public MessageControl()
		{
			m_MessageControlMutex = new Mutex();
			m_MsgQueue = new Queue();
		}
		
		
		public void WriteMessageJson(string strJson)
		{
			
			m_MessageControlMutex.WaitOne();
			m_MsgQueue.Enqueue(strJson);
			m_MessageControlMutex.ReleaseMutex();
			
		}
		
		/// <summary>
		/// Uses the same peek-then-dequeue steps as ReadMessage: a Hashtable at the head makes the
		/// string cast throw, the item stays queued, and finally releases the mutex.
		/// </summary>
		public bool ReadMessageJson(ref string strJson)
		{
			
			m_MessageControlMutex.WaitOne();
			
			if (m_MsgQueue.Count <= 0)
			{
				// The lock is released here by hand because this early return comes before the
				// try/finally.
				m_MessageControlMutex.ReleaseMutex();
				return false;
			}
			
			try
			{
				strJson = ((string)m_MsgQueue.Peek());
				m_MsgQueue.Dequeue();
			}
			finally
			{
				m_MessageControlMutex.ReleaseMutex();
			}
			
			return true;
		}




		public void WriteMessage(Hashtable MyTable)
		{
			// This log runs before the lock is taken, and a missing "type" key formats as empty
			// text.
			UnityEngine.Debug.Log(string.Format("WriteMessage {0}",MyTable["type"]));
			m_MessageControlMutex.WaitOne();
			m_MsgQueue.Enqueue(MyTable);
			m_MessageControlMutex.ReleaseMutex();
		}
		
		public bool ReadMessage(ref Hashtable MyTable)
		{
			m_MessageControlMutex.WaitOne();

			if (m_MsgQueue.Count <= 0)
			{
				m_MessageControlMutex.ReleaseMutex();
				return false;
			}
			
			// Throws InvalidCastException if the head item is a JSON string; the item then stays
			// queued and the mutex is released.
			try
			{
				MyTable = (Hashtable)m_MsgQueue.Peek();
				m_MsgQueue.Dequeue();
			}
			finally
			{
				m_MessageControlMutex.ReleaseMutex();
			}
			
			return true;
		}
	}
}
