/*
 * Declares a method attribute that can be applied several times to the same method.
 */
using System;

namespace UnityEngine
{
	[AttributeUsage ( AttributeTargets.Method, AllowMultiple = true )]
	public class ContextMenuAttribute : System.Attribute
	{
		public ContextMenuAttribute ( string text )
		{
		}
	}
}
