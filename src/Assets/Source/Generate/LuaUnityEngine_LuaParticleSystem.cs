/*
 * Exposes UnityEngine.ParticleSystem methods to Lua as C callbacks, each taking a lua_State
 * pointer and returning how many values it pushed. Every wrapper reads the receiver from stack
 * slot 1, raises a Lua error with a traceback when that is not a live ParticleSystem, converts the
 * remaining slots to C# arguments, calls Unity and pushes any result. Overloads get suffixed names
 * such as Simulate_2 or Emit_4, so a Lua caller picks an overload by name. Initialize runs in
 * phases: Register builds and stores the method table, and SetMtLink later fetches that class
 * table and links metatables, package.loaded and a global name to it. Array getters fill, in
 * place, a Lua table the caller passes and return the element count.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds only static wrappers; the one shared state is objs, the userdata-address-to-object map
    /// owned by LuaStatic.
    /// </summary>
    public class LuaParticleSystem
    {
        public LuaParticleSystem()
        {
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetParticles(IntPtr L)
        {
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            // The 'as' cast yields null both when slot 1 holds something other than a
            // ParticleSystem and when no object is found, so both cases end in the same "nullobj
            // call" Lua error.
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
			UnityEngine.ParticleSystem.Particle[] particles = null;
			List<UnityEngine.ParticleSystem.Particle> array0 = new List<UnityEngine.ParticleSystem.Particle>();

			// The length n is read once from the table in slot 2, so the loop visits keys 1
			// through n even if later steps change the table.
			for (int i = 0, n = LuaDLL.lua_objlen(L, 2); i < n; i++)
			{
				UnityEngine.ParticleSystem.Particle variable0 = default(UnityEngine.ParticleSystem.Particle); // UnityEngine.ParticleSystem.Particle

				// Lua arrays are 1-based, so C# index i maps to key i + 1; lua_gettable pops that
				// key and pushes table[key].
				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);

				if (!LuaDLL.lua_isnil(L, -1))
				{
					// This is an unboxing cast, so a non-nil entry that is not a boxed Particle
					// throws InvalidCastException.
					variable0 = (UnityEngine.ParticleSystem.Particle)Funcs.GetObj(L, -1);
				}
				else
				{
					variable0 = default(UnityEngine.ParticleSystem.Particle);
				}

				// Popping the fetched value returns the stack to its state before the iteration,
				// which keeps the table at slot 2 and the negative indices valid on the next pass.
				LuaDLL.lua_pop(L, 1);

				array0.Add(variable0);
			}

			particles = array0.ToArray();
			int count;
			// lua_tointeger yields 0 when slot 3 is not a number, so a missing count reaches Unity
			// as 0.
			count = (int)LuaDLL.lua_tointeger(L, 3); // System.Int32
			self.SetParticles(particles, count);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetParticles(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			UnityEngine.ParticleSystem.Particle[] particles = null;
			List<UnityEngine.ParticleSystem.Particle> array0 = new List<UnityEngine.ParticleSystem.Particle>();

			// Existing entries are read only to build an array of the same length; whatever Unity
			// writes replaces the first o of them.
			for (int i = 0, n = LuaDLL.lua_objlen(L, 2); i < n; i++)
			{
				UnityEngine.ParticleSystem.Particle variable1 = default(UnityEngine.ParticleSystem.Particle); // UnityEngine.ParticleSystem.Particle

				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);

				if (!LuaDLL.lua_isnil(L, -1))
				{
					variable1 = (UnityEngine.ParticleSystem.Particle)Funcs.GetObj(L, -1);
				}
				else
				{
					variable1 = default(UnityEngine.ParticleSystem.Particle);
				}

				LuaDLL.lua_pop(L, 1);

				array0.Add(variable1);
			}

			particles = array0.ToArray();
			int o;
			o = self.GetParticles(particles);
			for (int i = 0; i < o; i++)
			{
				LuaDLL.lua_pushinteger(L, i + 1);
				// The particle is pushed as a Lua value and lua_settable stores it under key i + 1
				// in the slot-2 table, popping both key and value.
				LuaStatic.AddGameObject2Lua(L, particles[i]);
				LuaDLL.lua_settable(L, 2);
			}
			// The count is the single return value; the refreshed particles reach the caller
			// through the table it passed in, not through the return.
			LuaDLL.lua_pushinteger(L, o);
			return 1; 
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetCustomParticleData(IntPtr L)
        {
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			List<UnityEngine.Vector4> customData = null;
			customData = new List<UnityEngine.Vector4>();

			for (int i = 0, n = LuaDLL.lua_objlen(L, 2); i < n; i++)
			{
				UnityEngine.Vector4 variable2 = default(UnityEngine.Vector4); // UnityEngine.Vector4

				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);
				// Unlike the Particle loops, there is no nil branch here, so each entry goes
				// straight to ReadVector4FromLua.
				variable2 = LuaStatic.ReadVector4FromLua(L, -1);

				LuaDLL.lua_pop(L, 1);

				customData.Add(variable2);
			}
			UnityEngine.ParticleSystemCustomData streamIndex;
			// The integer is cast to the enum without a range check; any integer Lua passes
			// reaches Unity as is.
			streamIndex = (UnityEngine.ParticleSystemCustomData)LuaDLL.lua_tointeger(L, 3); // UnityEngine.ParticleSystemCustomData
			self.SetCustomParticleData(customData, streamIndex);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int GetCustomParticleData(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			List<UnityEngine.Vector4> customData = null;
			customData = new List<UnityEngine.Vector4>();

			for (int i = 0, n = LuaDLL.lua_objlen(L, 2); i < n; i++)
			{
				UnityEngine.Vector4 variable3 = default(UnityEngine.Vector4); // UnityEngine.Vector4

				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);
				variable3 = LuaStatic.ReadVector4FromLua(L, -1);

				LuaDLL.lua_pop(L, 1);

				customData.Add(variable3);
			}
			UnityEngine.ParticleSystemCustomData streamIndex;
			streamIndex = (UnityEngine.ParticleSystemCustomData)LuaDLL.lua_tointeger(L, 3); // UnityEngine.ParticleSystemCustomData
			int o;
			o = self.GetCustomParticleData(customData, streamIndex);
			// The write-back is bounded by the count Unity returned, not by the original table
			// length, so it can write more or fewer keys than the table had.
			for (int i = 0; i < o; i++)
			{
				LuaDLL.lua_pushinteger(L, i + 1);
				// WriteVector4ToLua pushes one value, which lua_settable then stores under key i +
				// 1 and pops along with the key.
				LuaStatic.WriteVector4ToLua(L, customData[i]);
				LuaDLL.lua_settable(L, 2);
			}
			LuaDLL.lua_pushinteger(L, o);
			return 1; 
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Simulate(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			float t;
			t = (float)LuaDLL.lua_tonumber(L, 2); // System.Single
			bool withChildren;
			// lua_toboolean treats only nil and false as false, so an omitted argument reads as
			// false rather than taking Unity's default value.
			withChildren = LuaDLL.lua_toboolean(L, 3); // System.Boolean
			bool restart;
			restart = LuaDLL.lua_toboolean(L, 4); // System.Boolean
			self.Simulate(t, withChildren, restart);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Simulate_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			float t;
			t = (float)LuaDLL.lua_tonumber(L, 2); // System.Single
			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 3); // System.Boolean
			self.Simulate(t, withChildren);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Simulate_3(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			float t;
			t = (float)LuaDLL.lua_tonumber(L, 2); // System.Single
			self.Simulate(t);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Simulate_4(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			float t;
			t = (float)LuaDLL.lua_tonumber(L, 2); // System.Single
			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 3); // System.Boolean
			bool restart;
			restart = LuaDLL.lua_toboolean(L, 4); // System.Boolean
			bool fixedTimeStep;
			fixedTimeStep = LuaDLL.lua_toboolean(L, 5); // System.Boolean
			self.Simulate(t, withChildren, restart, fixedTimeStep);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Play(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            self.Play();
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Play_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			self.Play(withChildren);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Stop(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			self.Stop(withChildren);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Stop_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            self.Stop();
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Stop_3(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			UnityEngine.ParticleSystemStopBehavior stopBehavior;
			stopBehavior = (UnityEngine.ParticleSystemStopBehavior)LuaDLL.lua_tointeger(L, 3); // UnityEngine.ParticleSystemStopBehavior
			self.Stop(withChildren, stopBehavior);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Pause(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            self.Pause();
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Pause_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			self.Pause(withChildren);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Clear(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            self.Clear();
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Clear_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			self.Clear(withChildren);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int IsAlive(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool o;
			o = self.IsAlive();
			LuaDLL.lua_pushboolean(L, o);
			return 1; 
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int IsAlive_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			bool withChildren;
			withChildren = LuaDLL.lua_toboolean(L, 2); // System.Boolean
			bool o;
			// The withChildren flag from slot 2 falls back to false when omitted, following the
			// toboolean rule.
			o = self.IsAlive(withChildren);
			LuaDLL.lua_pushboolean(L, o);
			return 1; 
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Emit(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			int count;
			count = LuaDLL.lua_tointeger(L, 2); // System.Int32
			self.Emit(count);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Emit_2(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			UnityEngine.Vector3 position;
			position = LuaStatic.ReadVector3FromLua(L, 2); // UnityEngine.Vector3
			UnityEngine.Vector3 velocity;
			velocity = LuaStatic.ReadVector3FromLua(L, 3); // UnityEngine.Vector3
			float size;
			size = (float)LuaDLL.lua_tonumber(L, 4); // System.Single
			float lifetime;
			lifetime = (float)LuaDLL.lua_tonumber(L, 5); // System.Single
			UnityEngine.Color32 color;
			// A nil color becomes default(Color32), with every channel 0, and a non-nil value must
			// be a boxed Color32 or the unboxing throws.
			if (!LuaDLL.lua_isnil(L, 6))
			{
				color = (UnityEngine.Color32)Funcs.GetObj(L, 6); // UnityEngine.Color32
			}
			else
			{
				color = default(UnityEngine.Color32);
			}

			self.Emit(position, velocity, size, lifetime, color);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Emit_3(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			UnityEngine.ParticleSystem.Particle particle;
			// Passing nil emits a default-initialised Particle instead of failing.
			if (!LuaDLL.lua_isnil(L, 2))
			{
				particle = (UnityEngine.ParticleSystem.Particle)Funcs.GetObj(L, 2); // UnityEngine.ParticleSystem.Particle
			}
			else
			{
				particle = default(UnityEngine.ParticleSystem.Particle);
			}
			
			self.Emit(particle);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int Emit_4(IntPtr L)
        {
            
            var self = Funcs.GetObj(L, 1) as UnityEngine.ParticleSystem;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            

			UnityEngine.ParticleSystem.EmitParams emitParams;
			// nil maps to default(EmitParams), so Lua can call Emit_4(self, nil, n) to emit n
			// particles with no overrides.
			if (!LuaDLL.lua_isnil(L, 2))
			{
				emitParams = (UnityEngine.ParticleSystem.EmitParams)Funcs.GetObj(L, 2); // UnityEngine.ParticleSystem.EmitParams
			}
			else
			{
				emitParams = default(UnityEngine.ParticleSystem.EmitParams);
			}

			int count;
			count = LuaDLL.lua_tointeger(L, 3); // System.Int32
			self.Emit(emitParams, count);
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int get_isnil(IntPtr L)
        {
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.ParticleSystem self = null;
            object obj = null;

            if (objs.TryGetValue(p.ToInt64(), out obj))
            {
                self = (UnityEngine.ParticleSystem)obj;
                LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Alias of the one LuaStatic.objs dictionary, keyed by userdata address as a long; entries
        /// are not copied.
        /// </summary>
        public readonly static Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Runs once for each initialisation phase. SetMtLink fetches the class table that Register
        /// stores, so LUA_REGISTER has to come first, and any other phase value does nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.ParticleSystem));
                    break;
            }
        }

		public static void Register(IntPtr L)
        {
            // The new table stays at index -1. Each pushcfunction puts the function above it, and
            // setfield(-2) stores the function into the table under the given name and pops it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, SetParticles);
            LuaDLL.lua_setfield(L, -2, "SetParticles");
            LuaDLL.lua_pushcfunction(L, GetParticles);
            LuaDLL.lua_setfield(L, -2, "GetParticles");
            LuaDLL.lua_pushcfunction(L, SetCustomParticleData);
            LuaDLL.lua_setfield(L, -2, "SetCustomParticleData");
            LuaDLL.lua_pushcfunction(L, GetCustomParticleData);
            LuaDLL.lua_setfield(L, -2, "GetCustomParticleData");
            LuaDLL.lua_pushcfunction(L, Simulate);
            LuaDLL.lua_setfield(L, -2, "Simulate");
            LuaDLL.lua_pushcfunction(L, Simulate_2);
            LuaDLL.lua_setfield(L, -2, "Simulate_2");
            LuaDLL.lua_pushcfunction(L, Simulate_3);
            LuaDLL.lua_setfield(L, -2, "Simulate_3");
            LuaDLL.lua_pushcfunction(L, Simulate_4);
            LuaDLL.lua_setfield(L, -2, "Simulate_4");
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            LuaDLL.lua_pushcfunction(L, Play_2);
            LuaDLL.lua_setfield(L, -2, "Play_2");
            LuaDLL.lua_pushcfunction(L, Stop);
            LuaDLL.lua_setfield(L, -2, "Stop");
            LuaDLL.lua_pushcfunction(L, Stop_2);
            LuaDLL.lua_setfield(L, -2, "Stop_2");
            LuaDLL.lua_pushcfunction(L, Stop_3);
            LuaDLL.lua_setfield(L, -2, "Stop_3");
            LuaDLL.lua_pushcfunction(L, Pause);
            LuaDLL.lua_setfield(L, -2, "Pause");
            LuaDLL.lua_pushcfunction(L, Pause_2);
            LuaDLL.lua_setfield(L, -2, "Pause_2");
            LuaDLL.lua_pushcfunction(L, Clear);
            LuaDLL.lua_setfield(L, -2, "Clear");
            LuaDLL.lua_pushcfunction(L, Clear_2);
            LuaDLL.lua_setfield(L, -2, "Clear_2");
            LuaDLL.lua_pushcfunction(L, IsAlive);
            LuaDLL.lua_setfield(L, -2, "IsAlive");
            LuaDLL.lua_pushcfunction(L, IsAlive_2);
            LuaDLL.lua_setfield(L, -2, "IsAlive_2");
            LuaDLL.lua_pushcfunction(L, Emit);
            LuaDLL.lua_setfield(L, -2, "Emit");
            LuaDLL.lua_pushcfunction(L, Emit_2);
            LuaDLL.lua_setfield(L, -2, "Emit_2");
            LuaDLL.lua_pushcfunction(L, Emit_3);
            LuaDLL.lua_setfield(L, -2, "Emit_3");
            LuaDLL.lua_pushcfunction(L, Emit_4);
            LuaDLL.lua_setfield(L, -2, "Emit_4");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // Lua code can call unbind on this type; it maps to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // Published under the Lua name SetStartFrame, which differs from its C# name.
            LuaDLL.lua_pushcfunction(L, SetTextureSheetAnimationStartFrame);
            LuaDLL.lua_setfield(L, -2, "SetStartFrame");
            // The table must still be on the stack after RegisterClassTable, because the next pop
            // removes it and restores the stack height Register started with.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.ParticleSystem));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // Pushes the class table stored by Register; if a class metatable exists, setmetatable
            // attaches it and pops it, leaving the class table on top.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.ParticleSystem));

            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.ParticleSystem)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // This second table carries the type name and the __gc finaliser, and it is later
            // passed to RegisterUserdataMetatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "ParticleSystem");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            // After this getglobal the stack holds class, meta, a new empty table and
            // createcstable. Each pushvalue(-4) copies the entry four below the top, so the three
            // pushes pass class, meta and the empty table in that order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // pcall pops the function and its three arguments and keeps no results, so the empty
            // table is on top again and setmetatable makes it the metatable of meta.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 now refers to meta, so require("UnityEngine.ParticleSystem") in Lua returns
            // this table through package.loaded.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.ParticleSystem");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ParticleSystem"))
            {
                // The global ParticleSystem is set only when the type mapper accepts the short
                // name; the same table is stored there too.
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "ParticleSystem");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.ParticleSystem));
            // The five popped values are the class table, meta, package, package.loaded and the
            // copy of meta pushed for RegisterUserdataMetatable. The count assumes that call
            // leaves the stack as it found it.
            LuaDLL.lua_pop(L, 5);
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTextureSheetAnimationStartFrame(System.IntPtr L)
        {
            string errorMsg;

            try
            {
                System.IntPtr p = LuaDLL.lua_touserdata(L, 1);
                object obj;
                UnityEngine.ParticleSystem self = null;

                // The receiver is resolved through the shared address map instead of Funcs.GetObj;
                // an unknown address raises a Lua error with a plain "Lua traceback:" label.
                if (LuaStatic.objs.TryGetValue(p.ToInt64(), out obj))
                {
                    self = obj as UnityEngine.ParticleSystem;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // lua_tonumber gives 0 for a non-number, so a missing argument sets the start
                // frame to 0.
                float val1 = Convert.ToSingle(LuaDLL.lua_tonumber(L, 2));
                // Unity's module accessor returns a struct that forwards to the particle system,
                // so setting startFrame on this local copy changes the live system; the float
                // becomes a constant MinMaxCurve through the explicit conversion.
                var tsa_module = self.textureSheetAnimation;
                tsa_module.startFrame = (UnityEngine.ParticleSystem.MinMaxCurve)val1;
                return 1;
            }
            catch (System.Exception e)
            {
                errorMsg = e.ToString();
            }

            // Only the catch path reaches this point, and it forwards the full exception text,
            // stack trace included, to the Lua traceback.
            LuaStatic.traceback(L, errorMsg);
            LuaDLL.lua_error(L);
            return 1;
        }
    }
}
