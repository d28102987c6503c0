/*
 * Attribute taking a Type argument that its constructor stores nowhere.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute: System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type) {}
}
