/*
 * Keeps, for each message type, a map from subscriber id to callback, and calls the matching
 * callbacks when a message is sent. Subscribe and Unsubscribe change the shared map under one
 * lock. Send copies the matching callbacks under that lock, then runs them on the caller's thread
 * outside it, so a callback can subscribe or unsubscribe without deadlocking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// In-process message bus: one callback per subscriber id and message type. Send calls every
    /// callback of the message's type (and of its base types) on the sending thread.
    /// </summary>
    public class CMessageBus : IMessageBus
    {
        private readonly object m_oLock = new object();
        /// <summary>
        /// The inner map keeps one callback per subscriber id, so subscribing twice to the same
        /// type replaces the first callback.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<int, Action<INewsAppMessage>>> m_oSubscriptions = new();

        public void Subscribe<TMessage>(int nSubscriberId, Action<TMessage> oCallback) where TMessage : class, INewsAppMessage
        {
            lock (m_oLock)
            {
                if (!m_oSubscriptions.TryGetValue(typeof(TMessage), out var oCallbacks))
                    m_oSubscriptions[typeof(TMessage)] = oCallbacks = new Dictionary<int, Action<INewsAppMessage>>();
                oCallbacks[nSubscriberId] = oMessage => oCallback((TMessage)oMessage);
            }
        }

        public void Unsubscribe<TMessage>(int nSubscriberId) where TMessage : INewsAppMessage
        {
            lock (m_oLock)
            {
                if (m_oSubscriptions.TryGetValue(typeof(TMessage), out var oCallbacks))
                    oCallbacks.Remove(nSubscriberId);
            }
        }

        public void Send(INewsAppMessage oMessage)
        {
            if (oMessage == null)
                return;

            List<Action<INewsAppMessage>> oReceivers;
            lock (m_oLock)
            {
                // IsInstanceOfType also matches base classes and interfaces. A subscriber
                // registered for both a message's type and one of its base types is therefore
                // called once for each.
                oReceivers = m_oSubscriptions.Where(oEntry => oEntry.Key.IsInstanceOfType(oMessage))
                    .SelectMany(oEntry => oEntry.Value.Values).ToList();
            }

            foreach (Action<INewsAppMessage> oReceiver in oReceivers)
            {
                // A throwing callback is logged, and the remaining callbacks still run.
                try
                {
                    oReceiver(oMessage);
                }
                catch (Exception oEx)
                {
                    CNewsTool.WriteLine(oEx.ToString(), false, nameof(Send));
                }
            }
        }
    }
}
