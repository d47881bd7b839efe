/*
 * Declares a callback type that takes a single PoolableObject.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
namespace HTMLEngine
{
    internal delegate void ObjectPoolHandler(PoolableObject obj);
}
