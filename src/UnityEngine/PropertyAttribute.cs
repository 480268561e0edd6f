/*
 * Abstract base for field attributes that may appear only once per field; it adds no members.
 */
using System;

namespace UnityEngine
{
	[AttributeUsage ( AttributeTargets.Field, Inherited = true, AllowMultiple = false )]
	public abstract class PropertyAttribute : System.Attribute
	{
	}
}
