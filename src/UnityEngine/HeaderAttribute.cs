/*
 * A field or property attribute that may repeat on one member and does not store its text.
 */
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string text)
        {
        }
    }
}
