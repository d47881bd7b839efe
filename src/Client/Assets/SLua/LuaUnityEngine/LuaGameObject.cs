/*
 * Exposes UnityEngine.GameObject to Lua as static lua_CFunction callbacks. Each callback reads its
 * arguments from stack slots, with slot 1 holding the target object, calls into the GameObject or
 * its Transform, pushes its results and returns how many it pushed. Initialize runs in phases:
 * Register collects the callbacks into a name-keyed table for LuaStatic.RegisterClassTable, and
 * SetMtLink links the metatables and publishes the type through package.loaded and, optionally, a
 * global. Targets are resolved through Funcs.GetObj, LuaStatic.CheckObj or the shared objs
 * dictionary, and failures end in a traceback plus lua_error.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

#pragma warning disable 618

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Stateless binding class: every member is static, and the only field, objs, aliases the
    /// dictionary LuaStatic keeps for wrapped objects. Nothing here needs construction or teardown.
    /// </summary>
    public class LuaGameObject
    {
        /// <summary>
        /// Getter for activeInHierarchy, which is true only if this object and every one of its
        /// ancestors are active. It is registered under the Lua key get_activeInHierarchy and
        /// returns one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_activeInHierarchy(IntPtr L)
        {
            // Funcs.GetObj fetches the value at slot 1, and the as-cast yields null for anything
            // that is not a GameObject. Unity overloads == for its objects, so a GameObject that
            // has already been destroyed also compares equal to null here. Stale handles therefore
            // fail the same way as wrong types.
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                // In the Lua C API, lua_error raises the error built by traceback and does not
                // return normally. The return that follows only satisfies the C# compiler.
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.activeInHierarchy);
            return 1;
        }

        /// <summary>
        /// Getter for the object's own active flag. Example: a child whose own flag is on but whose
        /// parent is inactive reports true here and false from get_activeInHierarchy.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_activeSelf(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.activeSelf);
            return 1;
        }

        /// <summary>
        /// Getter for the isStatic flag. It pushes one boolean and fails with a Lua error when slot
        /// 1 is not a live GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_isStatic(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.isStatic);
            return 1;
        }

        /// <summary>
        /// Setter for isStatic. It returns 0 because a setter leaves no results on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_isStatic(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: nil and false give false, while every other
            // value, including the number 0 and an empty string, gives true.
            o.isStatic = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Getter for the layer index, pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_layer(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, o.layer);
            return 1;
        }

        /// <summary>
        /// Setter for the layer of this object only, so its children keep their layers. This
        /// differs from the SetLayer callback below, which goes through LuaStatic.SetLayer and
        /// defaults to recursive.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_layer(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tointeger returns 0 for a value that is neither a number nor a numeric string,
            // so a missing argument moves the object to layer 0.
            o.layer = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Getter for the tag string.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_tag(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushstring(L, o.tag);
            return 1;
        }

        /// <summary>
        /// Setter for the tag. The string read from slot 2 is handed to Unity unchanged, and no
        /// try/catch surrounds the assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_tag(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.tag = LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        /// <summary>
        /// Returns the Transform component itself as a wrapped object, whereas get_parent and
        /// get_root below hand back GameObjects.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_transform(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (o.transform == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o.transform);
            }
            return 1;
        }

        /// <summary>
        /// Activates or deactivates the object. By the truthiness rule of lua_toboolean, passing 0
        /// from Lua activates it; only nil or false deactivate it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetActive(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool arg0 = false;
            arg0 = LuaDLL.lua_toboolean(L, 2);
            o.SetActive(arg0);
            return 0;
        }

        /// <summary>
        /// Compares the object's tag with the string in slot 2 using Unity's CompareTag and pushes
        /// the boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int CompareTag(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 2);
            bool o1 = o.CompareTag(arg0);
            LuaDLL.lua_pushboolean(L, o1);
            return 1;
        }

        /// <summary>
        /// Static entry point: slot 1 holds a PrimitiveType as an integer, not a GameObject. The
        /// Sphere default is overwritten by the cast on the next line, so a nil argument reads as
        /// 0, which is PrimitiveType.Sphere, and 3 becomes PrimitiveType.Cube.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int CreatePrimitive(IntPtr L)
        {
            PrimitiveType arg0 = PrimitiveType.Sphere;
            arg0=(PrimitiveType)LuaDLL.lua_tointeger(L, 1);
            // Unity builds the primitive with its mesh and collider already attached and places it
            // in the active scene.
            GameObject o1 = UnityEngine.GameObject.CreatePrimitive(arg0);
            if (o1 == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o1);
            }
            return 1;
        }

        /// <summary>
        /// Static lookup by name or slash-separated path through Unity's GameObject.Find, which
        /// returns only active objects. The result, or null when nothing matches, goes through
        /// AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Find(IntPtr L)
        {
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 1);
            // UnityEngine.GameObject is written out in full because, inside this class, the bare
            // name GameObject in an expression binds to the GameObject callback method below, not
            // to the Unity type.
            GameObject o1 = UnityEngine.GameObject.Find(arg0);
            if (o1 == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o1);
            }
            return 1;
        }

        /// <summary>
        /// Static lookup of every active object carrying the tag in slot 1, returned as a Lua array
        /// indexed from 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindGameObjectsWithTag(IntPtr L)
        {
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 1);
            GameObject[] o = UnityEngine.GameObject.FindGameObjectsWithTag(arg0);
            int index = 0;
            // The new table stays on the stack throughout the loop; after each element is stored,
            // the table is again at index -1.
            LuaDLL.lua_newtable(L);
            foreach (var e in o)
            {
                if (e == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, e);
                }
                // Trace for the first element: the wrapped object is pushed above the table, index
                // becomes 1 and is pushed, and lua_insert moves it under the object so the stack
                // reads table, 1, object. lua_settable at -3 then stores table[1] = object and
                // pops both, leaving the table on top.
                index++;
                LuaDLL.lua_pushnumber(L, index);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            // Only the table is returned. A tag with no matching objects still yields an empty
            // table rather than nil.
            return 1;
        }

        /// <summary>
        /// Static lookup of one active object with the tag in slot 1. When several objects share
        /// the tag, Unity decides which one is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindWithTag(IntPtr L)
        {
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 1);
            GameObject o1 = UnityEngine.GameObject.FindWithTag(arg0);
            if (o1 == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o1);
            }
            return 1;
        }

        /// <summary>
        /// Lua-side constructor: creates a new GameObject named by the string in slot 1 and pushes
        /// its wrapper. It needs no target object, so slot 1 is the name rather than self.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GameObject(IntPtr L)
        {
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 1);
            GameObject o = new GameObject(arg0);
            LuaStatic.AddGameObject2Lua(L, o);
            return 1;
        }

        /// <summary>
        /// Reports whether slot 1 no longer refers to a live GameObject. It pushes true when the
        /// userdata's address is not a key in objs, and also when it is a key but Unity's
        /// overloaded == says the stored object has been destroyed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_isnil(IntPtr L)
        {
            // The userdata block's address, widened to a long, is the key under which the wrapped
            // object is stored in the shared dictionary.
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            GameObject o = null;
            object obj = null;
            if (objs.TryGetValue(udata.ToInt64(), out obj))
            {
                o = (GameObject)obj;
                // Because o == null uses Unity's overload, a destroyed object whose entry is still
                // in the dictionary reports true, the same as an unknown handle.
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
	
        /// <summary>
        /// Dispatches one setup phase for this type. LUA_REGISTER builds the method table,
        /// LUA_SET_MTLINK links the metatables and publishes the type, and LUA_ADD_TYPE_NAME
        /// records UnityEngine.GameObject with the string-to-type mapper; other values are ignored.
        /// SetMtLink fetches, by the same type, the class table that Register passes to
        /// RegisterClassTable, so the register phase is expected to run before the link phase.
        /// </summary>
        static public void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.GameObject));
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Builds the Lua method table for GameObject. A fresh table is pushed, every callback is
        /// stored in it under its Lua name, and the finished table is passed to
        /// LuaStatic.RegisterClassTable. Keys prefixed get_ and set_ are property accessors; the
        /// rest are methods called with colon syntax, so the object arrives in slot 1.
        /// </summary>
        static public void Register(IntPtr L)
        {
            //Lua方法注册
            LuaDLL.lua_newtable(L);
            // Each pair pushes a C function, then lua_setfield(L, -2, name) stores it under name
            // and pops it. This leaves the table back at -1 for the next pair.
            LuaDLL.lua_pushcfunction(L, get_activeInHierarchy);
            LuaDLL.lua_setfield(L, -2, "get_activeInHierarchy");
            LuaDLL.lua_pushcfunction(L, get_activeSelf);
            LuaDLL.lua_setfield(L, -2, "get_activeSelf");
            LuaDLL.lua_pushcfunction(L, get_isStatic);
            LuaDLL.lua_setfield(L, -2, "get_isStatic");
            LuaDLL.lua_pushcfunction(L, set_isStatic);
            LuaDLL.lua_setfield(L, -2, "set_isStatic");
            LuaDLL.lua_pushcfunction(L, get_layer);
            LuaDLL.lua_setfield(L, -2, "get_layer");
            LuaDLL.lua_pushcfunction(L, set_layer);
            LuaDLL.lua_setfield(L, -2, "set_layer");
            LuaDLL.lua_pushcfunction(L, get_tag);
            LuaDLL.lua_setfield(L, -2, "get_tag");
            LuaDLL.lua_pushcfunction(L, set_tag);
            LuaDLL.lua_setfield(L, -2, "set_tag");
            LuaDLL.lua_pushcfunction(L, get_transform);
            LuaDLL.lua_setfield(L, -2, "get_transform");
            LuaDLL.lua_pushcfunction(L, SetActive);
            LuaDLL.lua_setfield(L, -2, "SetActive");
            LuaDLL.lua_pushcfunction(L, CompareTag);
            LuaDLL.lua_setfield(L, -2, "CompareTag");
            LuaDLL.lua_pushcfunction(L, CreatePrimitive);
            LuaDLL.lua_setfield(L, -2, "CreatePrimitive");
            LuaDLL.lua_pushcfunction(L, Find);
            LuaDLL.lua_setfield(L, -2, "Find");
            LuaDLL.lua_pushcfunction(L, FindGameObjectsWithTag);
            LuaDLL.lua_setfield(L, -2, "FindGameObjectsWithTag");
            LuaDLL.lua_pushcfunction(L, FindWithTag);
            LuaDLL.lua_setfield(L, -2, "FindWithTag");
            LuaDLL.lua_pushcfunction(L, GameObject);
            LuaDLL.lua_setfield(L, -2, "GameObject");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The unbind key maps to LuaStatic.dummyFunction rather than to a callback of this
            // class.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // From GetComponent on, the keys map to callbacks that take type names as strings, or
            // to helpers beyond Unity's GameObject API such as child lookup, UI event handlers and
            // layer changes.
            LuaDLL.lua_pushcfunction(L, GetComponent);
            LuaDLL.lua_setfield(L, -2, "GetComponent");
            LuaDLL.lua_pushcfunction(L, AddComponent);
            LuaDLL.lua_setfield(L, -2, "AddComponent");
            LuaDLL.lua_pushcfunction(L, GetComponentInChildren);
            LuaDLL.lua_setfield(L, -2, "GetComponentInChildren");
            LuaDLL.lua_pushcfunction(L, GetComponentInParent);
            LuaDLL.lua_setfield(L, -2, "GetComponentInParent");
            LuaDLL.lua_pushcfunction(L, GetComponents);
            LuaDLL.lua_setfield(L, -2, "GetComponents");
            LuaDLL.lua_pushcfunction(L, GetComponentsInChildren);
            LuaDLL.lua_setfield(L, -2, "GetComponentsInChildren");
            LuaDLL.lua_pushcfunction(L, GetComponentsInParent);
            LuaDLL.lua_setfield(L, -2, "GetComponentsInParent");
            LuaDLL.lua_pushcfunction(L, FindChild);
            LuaDLL.lua_setfield(L, -2, "FindChild");
            LuaDLL.lua_pushcfunction(L, FindChildDirect);
            LuaDLL.lua_setfield(L, -2, "FindChildDirect");
            LuaDLL.lua_pushcfunction(L, FindChildByPrefix);
            LuaDLL.lua_setfield(L, -2, "FindChildByPrefix");
            LuaDLL.lua_pushcfunction(L, RequireChild);
            LuaDLL.lua_setfield(L, -2, "RequireChild");
            LuaDLL.lua_pushcfunction(L, RequireComponent);
            LuaDLL.lua_setfield(L, -2, "RequireComponent");
            LuaDLL.lua_pushcfunction(L, RequireChildComponent);
            LuaDLL.lua_setfield(L, -2, "RequireChildComponent");
            LuaDLL.lua_pushcfunction(L, RenderHide);
            LuaDLL.lua_setfield(L, -2, "RenderHide");
            LuaDLL.lua_pushcfunction(L, GetRenderersInChildren);
            LuaDLL.lua_setfield(L, -2, "GetRenderersInChildren");
            LuaDLL.lua_pushcfunction(L, SetLayer);
            LuaDLL.lua_setfield(L, -2, "SetLayer");
            LuaDLL.lua_pushcfunction(L, BringUIPanelTopDepth);
            LuaDLL.lua_setfield(L, -2, "BringUIPanelTopDepth");
            LuaDLL.lua_pushcfunction(L, GetAudioSourceInChildren);
            LuaDLL.lua_setfield(L, -2, "GetAudioSourceInChildren");
            LuaDLL.lua_pushcfunction(L, RequireComponent);
            LuaDLL.lua_setfield(L, -2, "RequireComponent");
            LuaDLL.lua_pushcfunction(L, HasEvent);
            LuaDLL.lua_setfield(L, -2, "HasEvent");
            LuaDLL.lua_pushcfunction(L, AddUIEventHandler);
            LuaDLL.lua_setfield(L, -2, "AddUIEventHandler");
            LuaDLL.lua_pushcfunction(L, RemoveUIEventHandler);
            LuaDLL.lua_setfield(L, -2, "RemoveUIEventHandler");
            LuaDLL.lua_pushcfunction(L, RemoveUIEventHandlers);
            LuaDLL.lua_setfield(L, -2, "RemoveUIEventHandlers");
            LuaDLL.lua_pushcfunction(L, RemoveUIEventHandlersInChildren);
            LuaDLL.lua_setfield(L, -2, "RemoveUIEventHandlersInChildren");
            LuaDLL.lua_pushcfunction(L, FindChildsInChildren);
            LuaDLL.lua_setfield(L, -2, "FindChildsInChildren");
            LuaDLL.lua_pushcfunction(L, ResetLocalTransform);
            LuaDLL.lua_setfield(L, -2, "ResetLocalTransform");
            LuaDLL.lua_pushcfunction(L, SendMessage);
            LuaDLL.lua_setfield(L, -2, "SendMessage");
            // The keys from get_childCount down mirror Transform members. Their callbacks resolve
            // slot 1 through objs and act on o.transform, so Lua can move or reparent a GameObject
            // without fetching its transform first.
            LuaDLL.lua_pushcfunction(L, get_childCount);
            LuaDLL.lua_setfield(L, -2, "get_childCount");
            LuaDLL.lua_pushcfunction(L, get_eulerAngles);
            LuaDLL.lua_setfield(L, -2, "get_eulerAngles");
            LuaDLL.lua_pushcfunction(L, set_eulerAngles);
            LuaDLL.lua_setfield(L, -2, "set_eulerAngles");
            LuaDLL.lua_pushcfunction(L, get_forward);
            LuaDLL.lua_setfield(L, -2, "get_forward");
            LuaDLL.lua_pushcfunction(L, set_forward);
            LuaDLL.lua_setfield(L, -2, "set_forward");
            LuaDLL.lua_pushcfunction(L, get_hasChanged);
            LuaDLL.lua_setfield(L, -2, "get_hasChanged");
            LuaDLL.lua_pushcfunction(L, set_hasChanged);
            LuaDLL.lua_setfield(L, -2, "set_hasChanged");
            LuaDLL.lua_pushcfunction(L, get_localEulerAngles);
            LuaDLL.lua_setfield(L, -2, "get_localEulerAngles");
            LuaDLL.lua_pushcfunction(L, set_localEulerAngles);
            LuaDLL.lua_setfield(L, -2, "set_localEulerAngles");
            LuaDLL.lua_pushcfunction(L, get_localPosition);
            LuaDLL.lua_setfield(L, -2, "get_localPosition");
            LuaDLL.lua_pushcfunction(L, set_localPosition);
            LuaDLL.lua_setfield(L, -2, "set_localPosition");
            LuaDLL.lua_pushcfunction(L, get_localRotation);
            LuaDLL.lua_setfield(L, -2, "get_localRotation");
            LuaDLL.lua_pushcfunction(L, set_localRotation);
            LuaDLL.lua_setfield(L, -2, "set_localRotation");
            LuaDLL.lua_pushcfunction(L, get_localScale);
            LuaDLL.lua_setfield(L, -2, "get_localScale");
            LuaDLL.lua_pushcfunction(L, set_localScale);
            LuaDLL.lua_setfield(L, -2, "set_localScale");
            LuaDLL.lua_pushcfunction(L, get_localToWorldMatrix);
            LuaDLL.lua_setfield(L, -2, "get_localToWorldMatrix");
            LuaDLL.lua_pushcfunction(L, get_lossyScale);
            LuaDLL.lua_setfield(L, -2, "get_lossyScale");
            LuaDLL.lua_pushcfunction(L, get_parent);
            LuaDLL.lua_setfield(L, -2, "get_parent");
            LuaDLL.lua_pushcfunction(L, set_parent);
            LuaDLL.lua_setfield(L, -2, "set_parent");
            LuaDLL.lua_pushcfunction(L, get_position);
            LuaDLL.lua_setfield(L, -2, "get_position");
            LuaDLL.lua_pushcfunction(L, set_position);
            LuaDLL.lua_setfield(L, -2, "set_position");
            LuaDLL.lua_pushcfunction(L, get_right);
            LuaDLL.lua_setfield(L, -2, "get_right");
            LuaDLL.lua_pushcfunction(L, set_right);
            LuaDLL.lua_setfield(L, -2, "set_right");
            LuaDLL.lua_pushcfunction(L, get_root);
            LuaDLL.lua_setfield(L, -2, "get_root");
            LuaDLL.lua_pushcfunction(L, get_rotation);
            LuaDLL.lua_setfield(L, -2, "get_rotation");
            LuaDLL.lua_pushcfunction(L, set_rotation);
            LuaDLL.lua_setfield(L, -2, "set_rotation");
            LuaDLL.lua_pushcfunction(L, get_up);
            LuaDLL.lua_setfield(L, -2, "get_up");
            LuaDLL.lua_pushcfunction(L, set_up);
            LuaDLL.lua_setfield(L, -2, "set_up");
            LuaDLL.lua_pushcfunction(L, get_worldToLocalMatrix);
            LuaDLL.lua_setfield(L, -2, "get_worldToLocalMatrix");
            LuaDLL.lua_pushcfunction(L, DetachChildren);
            LuaDLL.lua_setfield(L, -2, "DetachChildren");
            LuaDLL.lua_pushcfunction(L, GetChild);
            LuaDLL.lua_setfield(L, -2, "GetChild");
            LuaDLL.lua_pushcfunction(L, SetParent);
            LuaDLL.lua_setfield(L, -2, "SetParent");
            LuaDLL.lua_pushcfunction(L, InverseTransformDirection);
            LuaDLL.lua_setfield(L, -2, "InverseTransformDirection");
            LuaDLL.lua_pushcfunction(L, InverseTransformPoint);
            LuaDLL.lua_setfield(L, -2, "InverseTransformPoint");
            LuaDLL.lua_pushcfunction(L, IsChildOf);
            LuaDLL.lua_setfield(L, -2, "IsChildOf");
            LuaDLL.lua_pushcfunction(L, LookAt);
            LuaDLL.lua_setfield(L, -2, "LookAt");
            LuaDLL.lua_pushcfunction(L, RotateAround);
            LuaDLL.lua_setfield(L, -2, "RotateAround");
            LuaDLL.lua_pushcfunction(L, TransformDirection);
            LuaDLL.lua_setfield(L, -2, "TransformDirection");
            LuaDLL.lua_pushcfunction(L, TransformPoint);
            LuaDLL.lua_setfield(L, -2, "TransformPoint");
            LuaDLL.lua_pushcfunction(L, Translate);
            LuaDLL.lua_setfield(L, -2, "Translate");
            LuaDLL.lua_pushcfunction(L, GetRenderersInChildren);
            LuaDLL.lua_setfield(L, -2, "GetRenderersInChildren");
            LuaDLL.lua_pushcfunction(L, GetComponents);
            LuaDLL.lua_setfield(L, -2, "GetComponents");
            LuaDLL.lua_pushcfunction(L, GetComponentsInChildren);
            LuaDLL.lua_setfield(L, -2, "GetComponentsInChildren");
            LuaDLL.lua_pushcfunction(L, GetAudioSourceInChildren);
            LuaDLL.lua_setfield(L, -2, "GetAudioSourceInChildren");
            LuaDLL.lua_pushcfunction(L, FindDirect);
            LuaDLL.lua_setfield(L, -2, "FindDirect");
            
            // The finished table is still at -1 when RegisterClassTable runs, which ties it to
            // UnityEngine.GameObject.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.GameObject));
            // Drops one slot, the method table pushed by lua_newtable at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Links the metatables for GameObject and publishes the type to Lua. The comments below
        /// name the class table C, the table created at the next lua_newtable M, and the table
        /// passed to createcstable I.
        /// </summary>
        static public void SetMtLink(IntPtr L)
        {
            // Leaves C on top. When GetClassMetatable succeeds it pushes that metatable, and
            // lua_setmetatable(L, -2) pops it and installs it on C.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.GameObject));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.GameObject)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // M is created here and receives name = "GameObject" and __gc =
            // LuaStatic.GameObjectGC. Lua calls the __gc hook when it collects a userdata whose
            // metatable is M.
            LuaDLL.lua_newtable(L);
            //Lua 类名
            LuaDLL.lua_pushstring(L, "GameObject");
            LuaDLL.lua_setfield(L, -2, "name");
            //Lua gc
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            //用于判断对象Index Function类型
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // lua_pcall consumes the function and its three arguments and asks for no results,
            // leaving C, M, I.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            // Pushes package and package.loaded, then stores a copy of M under
            // "UnityEngine.GameObject". A Lua require of that name then returns M without loading
            // a file. The stack is now C, M, package, loaded.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.GameObject");
            // When the mapper accepts the short name, M is also published as the global
            // GameObject. lua_setglobal consumes the copy, so the stack is unchanged.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("GameObject"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "GameObject");
            }
            // Another copy of M sits on top while RegisterUserdataMetatable ties it to the
            // GameObject type. The final lua_pop(L, 5) clears five slots, matching C, M, package,
            // loaded and this copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.GameObject));
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Returns the first component of the type named in slot 2, resolved through LuaStatic's
        /// string-to-type mapper. An unknown name leaves the type null and skips Unity entirely.
        /// Lua then receives whatever AddGameObject2Lua pushes for null, the same as when the
        /// object has no such component.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponent(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = LuaDLL.lua_tostring(L, 2);
            Component one1 = null;

            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if(type != null)
            {
                one1 = o.GetComponent(type);
            }
            LuaStatic.AddGameObject2Lua(L, one1);
            return 1;
        }

        /// <summary>
        /// Adds a component of the named type and pushes it. With an unknown type name, nothing is
        /// added and null is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int AddComponent(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = LuaDLL.lua_tostring(L, 2);
            Component one1 = null;

            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                one1 = o.AddComponent(type);
            }
            LuaStatic.AddGameObject2Lua(L, one1);
            return 1;
        }

        /// <summary>
        /// Searches the object itself first and then its descendants for the named component.
        /// Unity's single-type overload skips inactive objects.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponentInChildren(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = LuaDLL.lua_tostring(L, 2);
            Component one1 = null;

            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                one1 = o.GetComponentInChildren(type);
            }
            LuaStatic.AddGameObject2Lua(L, one1);
            return 1;
        }

        /// <summary>
        /// Searches the object itself and then its ancestors upward for the named component.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponentInParent(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = LuaDLL.lua_tostring(L, 2);
            Component one1 = null;

            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                one1 = o.GetComponentInParent(type);
            }
            LuaStatic.AddGameObject2Lua(L, one1);
            return 1;
        }

        /// <summary>
        /// Returns every component of the named type on this object as an array indexed from 1. An
        /// unknown type name still returns a table, just an empty one, because the loop condition
        /// tests comps for null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponents(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = null;
            className = LuaDLL.lua_tostring(L, 2);
            Component[] comps = null;
            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                comps = o.GetComponents(type);
            }
            LuaDLL.lua_newtable(L);
            for (var i = 0; comps != null && i < comps.Length; i++)
            {
                LuaStatic.AddGameObject2Lua(L, comps[i]);
                // lua_rawseti stores the value on top into the table at -2 under integer key i +
                // 1, pops it and bypasses metamethods. Example: with two components, comps[0]
                // lands at key 1 and comps[1] at key 2.
                LuaDLL.lua_rawseti(L, -2, i + 1);
            }
            return 1;
        }

        /// <summary>
        /// Like GetComponents, but searches the object and all its descendants. Slot 3 is optional:
        /// it is read only when more than two arguments were passed, and only a truthy value
        /// includes inactive objects.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponentsInChildren(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = null;
            className = LuaDLL.lua_tostring(L, 2);
            bool includeInactive = false;
            // lua_gettop gives the argument count. With exactly two arguments, slot 3 is never
            // read and includeInactive stays false.
            if (LuaDLL.lua_gettop(L) > 2)
            {
                if (LuaDLL.lua_toboolean(L, 3))
                {
                    includeInactive = true;
                }
            }
            Component[] comps = null;
            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                comps = o.GetComponentsInChildren(type, includeInactive);
            }
            LuaDLL.lua_newtable(L);
            for (var i = 0; comps != null && i < comps.Length; i++)
            {
                LuaStatic.AddGameObject2Lua(L, comps[i]);
                LuaDLL.lua_rawseti(L, -2, i + 1);
            }
            return 1;
        }

        /// <summary>
        /// Same shape as GetComponentsInChildren, but walks the object and its ancestors and
        /// honours the same optional include-inactive flag in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetComponentsInParent(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string className = null;
            className = LuaDLL.lua_tostring(L, 2);
            bool includeInactive = false;
            if (LuaDLL.lua_gettop(L) > 2)
            {
                if (LuaDLL.lua_toboolean(L, 3))
                {
                    includeInactive = true;
                }
            }
            Component[] comps = null;
            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(className);
            if (type != null)
            {
                comps = o.GetComponentsInParent(type, includeInactive);
            }
            LuaDLL.lua_newtable(L);
            for (var i = 0; comps != null && i < comps.Length; i++)
            {
                LuaStatic.AddGameObject2Lua(L, comps[i]);
                LuaDLL.lua_rawseti(L, -2, i + 1);
            }
            return 1;
        }

        /// <summary>
        /// Changes the layer through LuaStatic.SetLayer. Any exception from argument checking or
        /// from the helper is caught, turned into a string, and raised as a Lua error after the
        /// catch block has finished.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetLayer(IntPtr L)
        {
            string error;
            try
            {
                GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
                int layer = LuaDLL.lua_tointeger(L, 2);
                // recursive defaults to true and is replaced only when slot 3 actually holds a
                // boolean. Nil, a number or a string all keep the default, whereas lua_toboolean
                // alone would treat nil as false.
                bool recursive = true;
                if (LuaDLL.lua_isboolean(L, 3))
                {
                    recursive = LuaDLL.lua_toboolean(L, 3);
                }
                LuaStatic.SetLayer(o, layer, recursive);
                return 0;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            // The error string is kept in a local so that traceback and lua_error run outside the
            // catch block. Every path that reaches this point came through an exception.
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }


        /// <summary>
        /// Finds a descendant by name through LuaStatic.FindChild. A miss pushes a plain Lua nil
        /// directly instead of passing null to AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindChild(IntPtr L)
        {
            string error;
            try
            {
                GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
                string childName = LuaDLL.lua_tostring(L, 2);
                GameObject go = LuaStatic.FindChild(o, childName);
                if (go == null)
                {
                    LuaDLL.lua_pushnil(L);
                    return 1;
                }

                LuaStatic.AddGameObject2Lua(L, go);

                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Looks up a child by name through LuaStatic.FindChildDirect. recursive comes from
        /// lua_toboolean, so omitting slot 3 means false here, the opposite of SetLayer's default.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindChildDirect(IntPtr L)
        {
            string error;
            try
            {
                GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
                string childName = LuaDLL.lua_tostring(L, 2);
                bool recursive = LuaDLL.lua_toboolean(L, 3);
                GameObject go = LuaStatic.FindChildDirect(o, childName, recursive);
                if (go == null)
                {
                    LuaDLL.lua_pushnil(L);
                    return 1;
                }
                LuaStatic.AddGameObject2Lua(L, go);
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Passes the string in slot 2 and the recursion flag in slot 3 to
        /// LuaStatic.FindChildByPrefix and pushes its result; nil in slot 3 means false. When the
        /// helper returns null, a plain nil is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindChildByPrefix(IntPtr L)
        {
            string error;
            try
            {
                GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
                string childName = LuaDLL.lua_tostring(L, 2);
                bool recursive = LuaDLL.lua_toboolean(L, 3);
                GameObject go = LuaStatic.FindChildByPrefix(o, childName, recursive);
                if (go == null)
                {
                    LuaDLL.lua_pushnil(L);
                    return 1;
                }
                LuaStatic.AddGameObject2Lua(L, go);
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }
        /// <summary>
        /// Strict child lookup. The path in slot 2 is resolved by Transform.Find relative to this
        /// object, so "a/b" means grandchild b under child a. A miss is reported through
        /// luaL_error_dotnet with the path and the object's hierarchy path, instead of returning
        /// nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RequireChild(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            // luaL_checkstring raises a Lua argument error unless slot 2 is a string or a number,
            // which Lua converts to a string.
            string path = LuaDLL.luaL_checkstring(L, 2);
            var transform = o.transform.Find(path);
            if (transform == null)
            {
                LuaDLL.luaL_error_dotnet(L, "RequireChild failed to find child with path: {0}, on: {1}", path, UnityDebugHelper.FormatGameObjectPath(o));
                return 0;
            }
            LuaStatic.AddGameObject2Lua(L, transform.gameObject);
            return 1;
        }
        /// <summary>
        /// Strict counterpart of GetComponent. The type name in slot 2 must resolve and the
        /// component must exist on this object; otherwise luaL_error_dotnet reports the type name
        /// and the object's hierarchy path.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RequireComponent(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            string typeName = LuaDLL.luaL_checkstring(L, 2);
            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(typeName);
            Component component = null;
            var typeType = LuaStringToTypeMapper.Instance.RequireTypeByName(typeName);
            if (typeType != null)
            {
                component = o.GetComponent(typeType);
            }
            if (component == null)
            {
                LuaDLL.luaL_error_dotnet(L, "RequireComponent failed to get component with type name: {0}, on: {1}", typeName, UnityDebugHelper.FormatGameObjectPath(o));
                return 0;
            }
            LuaStatic.AddGameObject2Lua(L, component);
            return 1;
        }

        /// <summary>
        /// Combines RequireChild and RequireComponent: slot 2 is a Transform.Find path and slot 3 a
        /// type name. The two failures have separate messages. The component failure formats the
        /// child's path rather than the parent's, so the message names the object that lacked the
        /// component.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RequireChildComponent(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            string path = LuaDLL.luaL_checkstring(L, 2);
            string typeName = LuaDLL.luaL_checkstring(L, 3);
            var transform = o.transform.Find(path);
            if (transform == null)
            {
                LuaDLL.luaL_error_dotnet(L, "RequireChildComponent failed to find child with path: {0}, on: {1}", path, UnityDebugHelper.FormatGameObjectPath(o));
                return 0;
            }
            Component component = null;
            var type = LuaStringToTypeMapper.Instance.RequireTypeByName(typeName);
            if (type != null)
            {
                component = transform.gameObject.GetComponent(type);
            }
            if (component == null)
            {
                LuaDLL.luaL_error_dotnet(L, "RequireChildComponent failed to get component with type name: {0}, on: {1}", typeName, UnityDebugHelper.FormatGameObjectPath(transform.gameObject));
                return 0;
            }
            LuaStatic.AddGameObject2Lua(L, component);
            return 1;
        }
        /// <summary>
        /// Renumbers the depth of every UIPanel under this object, inactive ones included, into a
        /// contiguous run starting just above the integer in slot 2, keeping their relative order.
        /// It returns the last depth assigned. Example: panels at depths 5, 2 and 9 with slot 2 =
        /// 10 sort to 2, 5, 9 and become 11, 12, 13, and 13 is returned; with no panels, 10 comes
        /// back unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int BringUIPanelTopDepth(IntPtr L)
        {
            string error;
            try
            {
                GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
                // lua_isnumber also accepts strings that convert to numbers, so the string "10"
                // passes this check.
                if (!LuaDLL.lua_isnumber(L, 2))
                {
                    LuaStatic.traceback(L, "BringUIPanelTopDepth #2 must be a integer");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                int startDepth = LuaDLL.lua_tointeger(L, 2);
                UIPanel[] panels = o.GetComponentsInChildren<UIPanel>(true);
                var panelList = new System.Collections.Generic.List<UIPanel>(panels);

                // Ascending comparison on depth. List.Sort is not stable, so panels that start
                // with equal depths may end up in either order relative to each other.
                panelList.Sort((UIPanel p1, UIPanel p2) => {
                    if (p1.depth < p2.depth)
                    {
                        return -1;
                    }
                    return p1.depth > p2.depth ? 1 : 0; });

                foreach(var p in panelList)
                {
                    // Pre-increment gives the first panel startDepth + 1. After the loop,
                    // startDepth equals the depth of the last panel.
                    p.depth = ++startDepth;
                }
                LuaDLL.lua_pushinteger(L, startDepth);
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }
        /// <summary>
        /// Asks the GUIObjEventHandler on this object whether an event with the name in slot 2 is
        /// registered. An object without that component reports false instead of raising an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int HasEvent(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            // lua_isstring is also true for numbers, so a numeric event name passes and is
            // converted by lua_tostring.
            if (!LuaDLL.lua_isstring(L, 2))
            {
                LuaStatic.traceback(L, "bad param #2 to HasEvent, need string");
                LuaDLL.lua_error(L);
                return 0;
            }
            string eventName = LuaDLL.lua_tostring(L, 2);
            GUIObjEventHandler handler = o.GetComponent<GUIObjEventHandler>();
            if (handler != null)
            {
                LuaDLL.lua_pushboolean(L, handler.HasEvent(eventName));
                return 1;
            }
            else
            {
                LuaDLL.lua_pushboolean(L, false);
                return 1;
            }
        }

        /// <summary>
        /// Registers the event named in slot 2 with the function in slot 3, creating the
        /// GUIObjEventHandler component on first use. Both argument types are checked before any
        /// component is touched.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int AddUIEventHandler(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);

            if (!LuaDLL.lua_isstring(L, 2))
            {
                LuaStatic.traceback(L, "bad param #2 to AddUIEventHandler, need string");
                LuaDLL.lua_error(L);
                return 0;
            }
            string eventName = LuaDLL.lua_tostring(L, 2);
            if (!LuaDLL.lua_isfunction(L, 3))
            {
                LuaStatic.traceback(L, "bad param #3 to AddUIEventHandler, need function");
                LuaDLL.lua_error(L);
                return 0;
            }
            // Trims the stack to exactly three values: the object, the name and the function. The
            // function is on top while AddHandler runs, and any extra arguments are discarded.
            LuaDLL.lua_settop(L, 3);

            // The component is added only when GetComponent finds none, so calls made through this
            // method reuse a single handler component per object.
            GUIObjEventHandler handler = o.GetComponent<GUIObjEventHandler>();
            if (handler == null)
            {
                handler = o.AddComponent<GUIObjEventHandler>();
            }
            handler.AddHandler(eventName);
            return 0;
        }

        /// <summary>
        /// Removes the handler for the event named in slot 2. It pushes true only when a
        /// GUIObjEventHandler exists and its RemoveHandler reports success, and false in every
        /// other case. Slot 3 must still be a function, even though only the name is passed on.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RemoveUIEventHandler(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);

            if (!LuaDLL.lua_isstring(L, 2))
            {
                LuaStatic.traceback(L, "bad param #2 to RemoveUIEventHandler, need string");
                LuaDLL.lua_error(L);
                return 0;
            }
            string eventName = LuaDLL.lua_tostring(L, 2);
            if (!LuaDLL.lua_isfunction(L, 3))
            {
                LuaStatic.traceback(L, "bad param #3 to RemoveUIEventHandler, need function");
                LuaDLL.lua_error(L);
                return 0;
            }
            LuaDLL.lua_settop(L, 3);

            GUIObjEventHandler handler = o.GetComponent<GUIObjEventHandler>();
            if (handler != null)
            {
                if (handler.RemoveHandler(eventName))
                {
                    LuaDLL.lua_pushboolean(L, true);
                    return 1;
                }
            }
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }
        /// <summary>
        /// Clears all handlers from every GUIObjEventHandler on this object itself. Descendants are
        /// left alone; RemoveUIEventHandlersInChildren covers them.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RemoveUIEventHandlers(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            var handlers = o.GetComponents(typeof(GUIObjEventHandler));
            if (handlers != null) {
                for (var i = 0; i < handlers.Length; i++) {
                    ((GUIObjEventHandler)handlers[i]).RemoveAllHandlers();
                }
            }
            return 0;
        }
        /// <summary>
        /// Clears handlers on every GUIObjEventHandler in this object and all its descendants. The
        /// true argument includes inactive objects, and Unity's GetComponentsInChildren includes
        /// the object itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RemoveUIEventHandlersInChildren(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            var handlers = o.GetComponentsInChildren(typeof(GUIObjEventHandler), true);
            if (handlers != null) {
                for (var i = 0; i < handlers.Length; i++) {
                    ((GUIObjEventHandler)handlers[i]).RemoveAllHandlers();
                }
            }
            return 0;
        }

        /// <summary>
        /// Passes the object and the truthiness of slot 2 to LuaStatic.RenderHide, with nil meaning
        /// false. Exceptions come back to Lua through the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RenderHide(IntPtr L)
        {
            string error;
            try
            {
                GameObject gameObject = LuaStatic.CheckObj<GameObject>(L, 1);
                bool hide = LuaDLL.lua_toboolean(L, 2);
                LuaStatic.RenderHide(gameObject, hide);
                return 0;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Returns the enabled Renderer components on this object and its descendants, inactive
        /// objects included, as an array indexed from 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetRenderersInChildren(IntPtr L)
        {
            string error;
            try
            {
                GameObject gameObject = LuaStatic.CheckObj<GameObject>(L, 1);
                Renderer[] renders = gameObject.GetComponentsInChildren<Renderer>(true);
                LuaDLL.lua_newtable(L);
                int i = 0;
                int count = 0;
                for (i = 0; i < renders.Length; i++)
                {
                    Renderer render = renders[i];
                    // Disabled renderers are skipped without using up an index, because count
                    // advances only for stored entries, so the array has no holes. Example:
                    // renderers enabled, disabled, enabled give keys 1 and 2 for the first and
                    // third.
                    if (!render.enabled)
                    {
                        continue;
                    }
                    LuaStatic.AddGameObject2Lua(L, render);
                    LuaDLL.lua_pushnumber(L, ++count);
                    LuaDLL.lua_insert(L, -2);
                    LuaDLL.lua_settable(L, -3);
                }
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Shared worker for typed child searches. When typeValue is given, Unity's typed search is
        /// used and the name in slot 2, though read, plays no part; when typeValue is null, the
        /// name goes to LuaStatic.GetComponentsInChildren instead. Lua cannot call it directly: the
        /// method-group conversion to lua_CFunction in Register selects the one-parameter public
        /// overload.
        /// </summary>
        static int GetComponentsInChildren(IntPtr L, Type typeValue)
        {
            string error;
            try
            {
                int argc = LuaDLL.lua_gettop(L);
                GameObject gameObject = LuaStatic.CheckObj<GameObject>(L, 1);
                string name = LuaDLL.lua_tostring(L, 2);
                bool includeInactive = false;
                // Slot 3 is read only when at least three arguments were passed. A nil third
                // argument still counts toward argc but reads as false.
                if (argc >= 3)
                {
                    includeInactive = LuaDLL.lua_toboolean(L, 3);
                }

                Component[] components;
                if (typeValue != null)
                {
                    components = gameObject.GetComponentsInChildren(typeValue, includeInactive);
                }
                else
                {
                    components = LuaStatic.GetComponentsInChildren(gameObject, name, includeInactive);
                }
                LuaDLL.lua_newtable(L);
                int i = 0;
                int count = 0;
                for (i = 0; i < components.Length; i++)
                {
                    Component com = components[i];
                    LuaStatic.AddGameObject2Lua(L, com);
                    // count stays equal to i + 1 because nothing is skipped. Each element goes
                    // through the same push, insert and settable sequence traced in
                    // FindGameObjectsWithTag.
                    LuaDLL.lua_pushnumber(L, ++count);
                    LuaDLL.lua_insert(L, -2);
                    LuaDLL.lua_settable(L, -3);
                }
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Returns the AudioSources under this object through the shared worker. Slot 2 is still
        /// read but ignored for this type, so the include-inactive flag goes in slot 3, as in
        /// go:GetAudioSourceInChildren(nil, true).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetAudioSourceInChildren(IntPtr L)
        {
            return GetComponentsInChildren(L, typeof(AudioSource));
        }

        /// <summary>
        /// Depth-first walk over obj's children in sibling order that invokes cb for each child
        /// whose name equals childname. A matching child is reported but its subtree is not
        /// searched; a non-matching child is descended into only when recursive is true. Example:
        /// if child A is named "x" and has its own child also named "x", only A is reported.
        /// </summary>
        static public void FindChildByName(GameObject obj, string childname, bool recursive, Action<GameObject> cb)
        {
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                var child = obj.transform.GetChild(i);
                var go = child.gameObject;
                // string.Equals compares ordinally and is case-sensitive, and a null childname
                // never matches.
                if (go.name.Equals(childname))
                {
                    cb.Invoke(go);
                }
                else if(recursive)
                {
                    FindChildByName(go, childname, recursive, cb);
                }
            }
        }
        /// <summary>
        /// Collects every child named by slot 2 into an array indexed from 1, using FindChildByName
        /// with the recursion flag from slot 3; nil in slot 3 limits the search to direct children.
        /// No matches give an empty table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindChildsInChildren(IntPtr L)
        {
            string error;
            try
            {
                GameObject gameObject = LuaStatic.CheckObj<GameObject>(L, 1);
                string name = LuaDLL.lua_tostring(L, 2);
                bool recursive = LuaDLL.lua_toboolean(L, 3);
                LuaDLL.lua_newtable(L);
                int i = 0;
                // The lambda captures L and the counter i, so each match is appended at the next
                // index while the result table sits at -3 during lua_settable. The callback runs
                // synchronously inside FindChildByName, before this method returns the table.
                FindChildByName(gameObject, name, recursive, (child) =>
                    {
                        LuaStatic.AddGameObject2Lua(L, child);
                        LuaDLL.lua_pushnumber(L, ++i);
                        LuaDLL.lua_insert(L, -2);
                        LuaDLL.lua_settable(L, -3);
                    });
                return 1;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        /// <summary>
        /// Resets the transform to local position (0,0,0), local scale (1,1,1) and identity local
        /// rotation, all relative to the current parent. Slot 1 is resolved through CheckObj, and
        /// there is no try/catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int ResetLocalTransform(IntPtr L)
        {
            GameObject go = LuaStatic.CheckObj<GameObject>(L, 1);
            Transform localTransform = go.transform;
            localTransform.localPosition = Vector3.zero;
            localTransform.localScale = Vector3.one;
            localTransform.localRotation = Quaternion.identity;
            return 0;
        }

        /// <summary>
        /// Delivers a message named in slot 2 with an optional argument in slot 3. When the object
        /// has a UIEventListener, Unity's SendMessage is used with the options from slot 4.
        /// Otherwise the call goes to UICamera.SimulateNotify, which receives no options.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SendMessage(IntPtr L)
        {
            GameObject o = Funcs.GetObj(L, 1) as GameObject;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            string name = null;
            name = LuaDLL.lua_tostring(L, 2);
            object arg = null;
            // A nil third argument is passed on as null instead of being resolved through
            // Funcs.GetObj.
            if (!LuaDLL.lua_isnil(L, 3))
            {
                arg = Funcs.GetObj(L, 3);
            }
            else
            {
                arg = null;
            }
            SendMessageOptions ops = SendMessageOptions.RequireReceiver;
            // The RequireReceiver default is overwritten at once. A missing slot 4 reads as 0,
            // which is SendMessageOptions.RequireReceiver; 1 selects DontRequireReceiver.
            ops = (SendMessageOptions)LuaDLL.lua_tointeger(L, 4);
            UIEventListener handler = o.GetComponent<UIEventListener>();
            if (handler != null)
            {
                o.SendMessage(name, arg, ops);
            }
            else
            {
                UICamera.SimulateNotify(o, name, arg);
            }
            return 0;
        }

        /// <summary>
        /// Pushes the number of direct children of this object's transform. This is the first of
        /// the Transform-forwarding callbacks, which share one prologue that resolves slot 1
        /// through objs and wrap the rest in try/catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_childCount(IntPtr L)
        {
            try
            {
                // The userdata's address, converted to a long, is the key the wrapped object is
                // stored under in objs.
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    // The entry exists but is null under Unity's overloaded ==, meaning the object
                    // was destroyed while the Lua handle lived on. This is reported as a nullobj
                    // call.
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    // There is no entry at all for this address. In this case the traceback
                    // carries only a generic header.
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaDLL.lua_pushinteger(L, o.transform.childCount);
                return 1;
            }
            catch(Exception e)
            {
                // Any exception thrown inside the try is converted to its string form and raised
                // to Lua together with a traceback.
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space rotation as Euler angles in degrees, sent to Lua as a Vector3 through
        /// WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_eulerAngles(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.eulerAngles);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the world rotation from the Euler angles in slot 2, which
        /// LuaStatic.ReadVector3FromLua reads as a Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_eulerAngles(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                // The default Vector3 assigned here is replaced on the next line, so whatever
                // ReadVector3FromLua returns for slot 2 is what reaches the transform.
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.eulerAngles = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space direction of the object's local +Z axis, which Unity returns normalized.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_forward(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.forward);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotates the object so that its local +Z axis points along the world-space Vector3 in
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_forward(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.forward = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Unity's change flag for this transform. Unity sets it when position, rotation or scale
        /// change, and it is cleared only when code writes false to it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_hasChanged(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaDLL.lua_pushboolean(L, o.transform.hasChanged);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Writes the change flag: nil or false from Lua clear it, and any other value sets it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_hasChanged(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                o.transform.hasChanged = LuaDLL.lua_toboolean(L, 2);
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotation relative to the parent, as Euler angles in degrees.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_localEulerAngles(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.localEulerAngles);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the parent-relative rotation from the Euler angles in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_localEulerAngles(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.localEulerAngles = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Position relative to the parent. For an object without a parent it equals the world
        /// position.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_localPosition(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.localPosition);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the parent-relative position from the Vector3 in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_localPosition(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.localPosition = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Parent-relative rotation. Unlike the vector getters, the Quaternion is handed to
        /// AddGameObject2Lua rather than to a vector writer.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_localRotation(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.AddGameObject2Lua(L, o.transform.localRotation);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the parent-relative rotation from slot 2, using CheckObj's out overload to read the
        /// Quaternion.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_localRotation(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Quaternion v;
                v = new UnityEngine.Quaternion();
				// Slot 2 is read only when it is non-nil. A nil leaves v as new Quaternion(),
				// whose four components are all zero rather than Quaternion.identity.
				if (!LuaDLL.lua_isnil(L, 2)) {
					LuaStatic.CheckObj (L, 2, out v);
				}
                o.transform.localRotation = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Scale relative to the parent, as a Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_localScale(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.localScale);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the parent-relative scale. Example: (2,2,2) makes the object twice as large
        /// relative to its parent as (1,1,1) does.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_localScale(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.localScale = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Matrix that maps local points to world space, pushed through AddGameObject2Lua as a
        /// boxed Matrix4x4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_localToWorldMatrix(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.AddGameObject2Lua(L, o.transform.localToWorldMatrix);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space scale as Unity approximates it across the hierarchy. It is read-only, so the
        /// method table has no setter key for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_lossyScale(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.lossyScale);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Returns the parent's GameObject rather than its Transform. An object without a parent
        /// yields null, which is passed to AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_parent(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Transform v = o.transform.parent;
                LuaStatic.AddGameObject2Lua(L, v != null ? v.gameObject : null);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Reparents through the Transform.parent setter, which keeps the world position. Slot 2
        /// holds the new parent GameObject, and nil makes the object a root.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_parent(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Transform v = null;
				if (!LuaDLL.lua_isnil(L, 2)) {
					// A non-nil slot 2 is resolved by CheckObj as a GameObject, and its transform
					// becomes the new parent.
					GameObject gameObject = LuaStatic.CheckObj<GameObject>(L, 2);
					v = gameObject.transform;
				}
                o.transform.parent = v;
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space position as a Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_position(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.position);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Moves the object to the world-space position in slot 2; Unity recomputes the local
        /// position from the parent.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_position(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.position = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space direction of the object's local +X axis.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_right(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.right);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotates the object so that its local +X axis points along the Vector3 in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_right(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.right = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Returns the topmost ancestor's GameObject. For an object without a parent, this is the
        /// object itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_root(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                if (o.transform.root == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, o.transform.root.gameObject);
                }
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space rotation, pushed as a boxed Quaternion, as get_localRotation does.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_rotation(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.AddGameObject2Lua(L, o.transform.rotation);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Sets the world rotation from slot 2. As in set_localRotation, a nil value leaves an
        /// all-zero Quaternion.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_rotation(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Quaternion v;
                v = new UnityEngine.Quaternion();
                if (!LuaDLL.lua_isnil(L, 2)) {
					LuaStatic.CheckObj (L, 2, out v);
				}
                o.transform.rotation = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// World-space direction of the object's local +Y axis.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_up(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.WriteVector3ToLua(L, o.transform.up);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotates the object so that its local +Y axis points along the Vector3 in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int set_up(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                UnityEngine.Vector3 v;
                v = new UnityEngine.Vector3();
                v = LuaStatic.ReadVector3FromLua(L, 2); 
                o.transform.up = v;
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Inverse of localToWorldMatrix, mapping world points into this object's local space.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_worldToLocalMatrix(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                LuaStatic.AddGameObject2Lua(L, o.transform.worldToLocalMatrix);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Unparents every child of this object, leaving each one at the scene root and this
        /// object's childCount at 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int DetachChildren(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                
                o.transform.DetachChildren();
                
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Returns the GameObject of the child at the zero-based index in slot 2, so index 0 is the
        /// first child. An index outside 0 to childCount - 1 makes Unity throw, and the catch turns
        /// that into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetChild(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                int arg0 = 0;
                arg0 = LuaDLL.lua_tointeger(L, 2);
                UnityEngine.Transform v = o.transform.GetChild(arg0);
                if (v == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, v.gameObject);
                }
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Reparents with explicit control over the world position. Slot 2 is optional through
        /// OptObj, and Unity's bool conversion is false for both null and destroyed objects, so
        /// either case makes the object a root. worldPositionStays comes from lua_toboolean, so
        /// omitting it means false and the local values are kept, unlike Unity's own default of
        /// true.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetParent(IntPtr L)
        {
            GameObject o = LuaStatic.CheckObj<GameObject>(L, 1);
            GameObject gameObject = LuaStatic.OptObj<GameObject>(L, 2);
            bool worldPositionStays = LuaDLL.lua_toboolean(L, 3);
            o.transform.SetParent((bool)gameObject ? gameObject.transform : null, worldPositionStays);
            return 0;
        }

        /// <summary>
        /// Converts a world-space direction in slot 2 into local space. Only rotation affects the
        /// result, not position or scale.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int InverseTransformDirection(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 v = o.transform.InverseTransformDirection(arg0);
                LuaStatic.WriteVector3ToLua(L, v);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }
        /// <summary>
        /// Converts a world point into local space, applying position, rotation and scale. Example:
        /// for an unrotated, unscaled object at (5,0,0), the world point (6,0,0) becomes (1,0,0).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int InverseTransformPoint(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 v = o.transform.InverseTransformPoint(arg0);
                LuaStatic.WriteVector3ToLua(L, v);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Pushes whether this object's transform lies under the GameObject in slot 2. Unity also
        /// answers true when both are the same transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int IsChildOf(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.GameObject arg0 = null;
				UnityEngine.GameObject argo1;
				// A nil slot 2 leaves argo1 null. Reading arg0.transform then throws a
				// NullReferenceException, which the catch turns into a Lua error.
				if (!LuaDLL.lua_isnil(L, 2)) {
					LuaStatic.CheckObj (L, 2, out argo1);
				} else {
					argo1 = null;
				}
				arg0 = argo1;
                bool o1 = o.transform.IsChildOf(arg0.transform);
                LuaDLL.lua_pushboolean(L, o1);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }


        /// <summary>
        /// Turns the object so its forward axis points at the world position in slot 2, using slot
        /// 3 as the world-up vector that fixes the roll.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int LookAt(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 arg1;
                arg1 = new UnityEngine.Vector3();
                arg1 = LuaStatic.ReadVector3FromLua(L, 3);
                o.transform.LookAt(arg0,arg1);
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotates by the Euler angles in degrees from slot 2, in the Space given by slot 3 as an
        /// integer. 0 is Space.World and 1 is Space.Self, and a missing slot 3 reads as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Rotate(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Space arg1 = UnityEngine.Space.World;
                arg1=(UnityEngine.Space)LuaDLL.lua_tointeger(L, 3);
                o.transform.Rotate(arg0,arg1);
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Rotates around the world point in slot 2, about the axis in slot 3, by the angle in
        /// degrees in slot 4. This changes both the position and the rotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int RotateAround(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 arg1;
                arg1 = new UnityEngine.Vector3();
                arg1 = LuaStatic.ReadVector3FromLua(L, 3);
                float arg2 = 0;
                arg2=(float)LuaDLL.lua_tonumber(L, 4);
                o.transform.RotateAround(arg0,arg1,arg2);
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Converts a local direction in slot 2 to world space. Only rotation applies, so the
        /// vector's length is preserved.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int TransformDirection(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 v = o.transform.TransformDirection(arg0);
                LuaStatic.WriteVector3ToLua(L, v);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Converts a local point to world space, applying scale, rotation and position. Example:
        /// for an unrotated, unscaled object at (5,0,0), the local point (1,0,0) becomes (6,0,0).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int TransformPoint(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Vector3 v = o.transform.TransformPoint(arg0);
                LuaStatic.WriteVector3ToLua(L, v);
                return 1;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Moves the object by the Vector3 in slot 2, in the Space coded by slot 3: 0 for World and
        /// 1 for Self. Example: with Self, on an object rotated 90 degrees about Y, (0,0,1) moves
        /// it along world +X.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Translate(IntPtr L)
        {
            try
            {
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                UnityEngine.GameObject o = null;
                object obj = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
                {
                    o = (UnityEngine.GameObject)obj;
                    if (o == null)
                    {
                        LuaStatic.traceback(L, "nullobj call");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                UnityEngine.Vector3 arg0;
                arg0 = new UnityEngine.Vector3();
                arg0 = LuaStatic.ReadVector3FromLua(L, 2);
                UnityEngine.Space arg1 = UnityEngine.Space.World;
                arg1=(UnityEngine.Space)LuaDLL.lua_tointeger(L, 3);
                o.transform.Translate(arg0,arg1);
                return 0;
            }
            catch(Exception e)
            {
                string info = e.ToString();
                LuaStatic.traceback(L, info);
                LuaDLL.lua_error(L);
                return 1;
            }
        }

        /// <summary>
        /// Path lookup relative to this object through Transform.Find, so "a/b" reaches grandchild
        /// b under child a. Unlike RequireChild, a miss pushes the null result instead of raising
        /// an error. The prologue matches the forwarding callbacks, but there is no try/catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int FindDirect(IntPtr L)
        {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.GameObject o = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj))
            {
                o = (UnityEngine.GameObject)obj;
                if (o == null)
                {
                    LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }
            }
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Transform v = o.transform.Find(arg0);
            if (v == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, v.gameObject);
            }
            return 1;
        }

        /// <summary>
        /// Alias of LuaStatic.objs, the dictionary from userdata address to wrapped object that
        /// get_isnil reads. The reference is captured once, when this class is initialized, so
        /// LuaStatic.objs has to be assigned before then, and a later replacement of LuaStatic.objs
        /// would not be seen here.
        /// </summary>
        static public readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
