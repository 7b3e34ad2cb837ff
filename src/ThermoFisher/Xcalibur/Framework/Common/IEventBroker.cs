using System;

namespace ThermoFisher.Xcalibur.Framework.Common
{
    /// <summary>
    /// Provides event-based messaging for decoupled components.
    /// Supports explicit publish/subscribe by message type, as well as publishing untyped messages.
    /// </summary>
    public interface IEventBroker
    {
        /// <summary>
        /// Explicitly subscribe to an event of a given type by supplying the event handler to be registered for that message type.
        /// </summary>
        /// <typeparam name="T">Type of message to subscribe to.</typeparam>
        /// <param name="handler">An event handler matching the delegates signature, which is called when the event is received.</param>
        void Subscribe<T>(Delegate handler);

        /// <summary>
        /// Unsubscribe event handler to the event.
        /// Unsubscribe specific handler that was subscribe to a message type due to context related responsibilities being closed, like a form closing.
        /// </summary>
        /// <typeparam name="T">Type of message to subscribe to.</typeparam>
        /// <param name="handler">An event handler matching the delegates signature, which is called when the event is received.</param>
        void Unsubscribe<T>(Delegate handler);

        /// <summary>
        /// Publishes a message/event, with some associated data, to the handlers registered for its type.
        /// </summary>
        void Publish<T>(object sender, T args);

        /// <summary>
        /// A convenience method to publish a message that is not typed.
        /// </summary>
        void Publish(object message);

        /// <summary>
        /// Event published asynchronously
        /// </summary>
        void PublishAsync<T>(object sender, T args);
    }
}
