/*
 * Publish-subscribe bus. Subscribers register a typed callback per message type under an int id
 * and unsubscribe by type and id; Send publishes INewsAppMessage objects.
 */
using System;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Services
{
    public interface IMessageBus : IMvvmService
    {
        void Subscribe<TMessage>(int nSubscriberId, System.Action<TMessage> oCallback) where TMessage : class, INewsAppMessage;
        void Unsubscribe<TMessage>(int nSubscriberId) where TMessage : INewsAppMessage;
        void Send(INewsAppMessage oMessage);
    }
}
