/*
 * Holds an integer key into the Lua registry so a Lua value can be kept from C# and pushed back
 * later. CreateRef pops the stack top into the registry, while PushValue and Unref require the
 * same state pointer that was captured at creation. Unref releases the slot and resets the fields,
 * and the finalizer only logs when a non-nil ref is never released.
 */
using LuaInterface;
using System;
using UnityEngine;

namespace LuaInterface
{
    public class LuaRegistryRef
    {
        IntPtr m_L;

        int m_refValue = LUAREF.LUA_NOREF;

        private LuaRegistryRef(IntPtr L, int funcRef)
		{
            m_L = L;
            m_refValue = funcRef;
		}
		
        public bool hasRef
        {
            get
            {
                return m_refValue != LUAREF.LUA_NOREF;
            }
        }

        public bool hasNonNilRef
        {
            get
            {
                // A nil value gets LUA_REFNIL and no registry slot, so there is nothing to
                // release.
                return m_refValue != LUAREF.LUA_NOREF && m_refValue != LUAREF.LUA_REFNIL;
            }
        }

        public static LuaRegistryRef CreateRef(IntPtr L)
        {
            // luaL_ref pops the top stack value, so the caller must push it first.
            int funRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            return new LuaRegistryRef(L, funRef);
        }

        public void PushValue(IntPtr L)
        {
            if (L != m_L)
            {
                throw new Exception("try to pushValue after LuaState changed");
            }
            if (!hasRef)
            {
                Debug.LogError("try to pushValue when refValue is invalid");
                // Pushing nil keeps the stack one value taller, as a caller expects.
                LuaDLL.lua_pushnil(L);
            }
            else
            {
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_refValue);
            }
        }

        public void Unref(IntPtr L)
        {
            // Suppressing finalization keeps the leak message from appearing after an explicit
            // release.
            GC.SuppressFinalize(this);
            if (hasNonNilRef)
            {
                if (L == m_L)
                {
                    LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_refValue);
                }
                else
                {
                    Debug.LogError("try to dispose after LuaState changed");
                }
            }
            // Clearing both fields makes a second Unref call do nothing.
            m_L = IntPtr.Zero;
            m_refValue = LUAREF.LUA_NOREF;
        }

        ~LuaRegistryRef()
        {
            if (hasNonNilRef)
            {
                if (wLua.L != null)
                {
                    Debug.LogError("lua registry ref not disposed properly");
                }
            }
        }
        
    }
}
