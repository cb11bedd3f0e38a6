/*
 * Marks a property with the ConsumerTarget it applies to, and returns that value both typed and as
 * a plain Enum through IPropertyTargetAttribute.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.Consumer
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class ConsumerPropertyTargetAttribute : Attribute, IPropertyTargetAttribute
	{
		/// <summary>
		/// The only constructor always replaces this default.
		/// </summary>
		private ConsumerTarget _consumerTarget = ConsumerTarget.Consumer;
		public ConsumerTarget ConsumerTarget => _consumerTarget;

		public ConsumerPropertyTargetAttribute(ConsumerTarget consumerTarget)
		{
			_consumerTarget = consumerTarget;
		}

		public Enum GetPropertyTargets() => _consumerTarget;
	}
}
