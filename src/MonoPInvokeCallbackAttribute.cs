/*
 * Marks methods that native code calls back; the constructor ignores its type argument.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute (Type type) {}
}
