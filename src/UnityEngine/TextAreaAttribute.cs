/*
 * A field or property attribute that may repeat on one member and has an empty constructor and a
 * two-integer constructor.
 */
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class TextAreaAttribute : System.Attribute
    {
        /// <summary>
        /// Neither integer is stored, so both constructors produce the same attribute.
        /// </summary>
        public TextAreaAttribute(int val1, int val2)
        {
        }

        public TextAreaAttribute()
        {
        }
    }
}
