/*
 * A marker for fields and properties that holds no data, so only its presence can be found by
 * reflection.
 */
using System;

namespace UnityEngine
{
	[AttributeUsage ( AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true )]
	public class SerializeFieldAttribute : System.Attribute
	{
	}
}
