/*
 * Tag identity rests on Reference alone: Equals and GetHashCode both use it, so two Tag objects
 * with the same Reference match as keys in sets and dictionaries.
 */
using System;

namespace Flow.Plugin.Realtime
{
    public class Tag : ITag, INamespaceObject
    {
        public string Reference { get; set; }

        #region GetHashCode and Compare methods

        public override bool Equals(object obj)
        {
            var otherTag = obj as Tag;
            return otherTag != null &&
                this.Reference == otherTag.Reference;
        }
        #endregion

        #region GetHashCode override

        override public int GetHashCode()
        {
            return HashCode.Combine(this.Reference);
        }

        #endregion

    }
}
