/*
 * Property-level attribute that marks which notification-server target a setting belongs to;
 * GetPropertyTargets returns the stored NotificationServerTarget as a plain Enum, so host code can
 * read it the same way as the other plugin families' target attributes.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.NotificationServer
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class NotificationServerPropertyTargetAttribute : Attribute, IPropertyTargetAttribute
    {
        #region Private fields

        /// <summary>
        /// This default never survives construction, since the only constructor assigns the field.
        /// </summary>
        private NotificationServerTarget notificationServerTarget = NotificationServerTarget.NotificationServer;

        #endregion

        #region Constructors

        public NotificationServerPropertyTargetAttribute(NotificationServerTarget NotificationServerTarget)
        {
            notificationServerTarget = NotificationServerTarget;
        }

        #endregion

        #region Properties

        public NotificationServerTarget NotificationServerTarget
        {
            get { return notificationServerTarget; }
        }

        #endregion

        #region IPropertyTargetAttribute methods

        public Enum GetPropertyTargets()
        {
            return notificationServerTarget;
        }

        #endregion
    }
}
