/*
 * A repeatable field or property attribute that takes a text but does not keep it.
 */
using System;

namespace UnityEngine
{

	[AttributeUsage ( AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true )]
	public class Tooltip : System.Attribute
	{
		public Tooltip ( string text )
		{
		}
	}
}
