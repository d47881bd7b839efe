/*
 * Exposes the UIBetterGrid component to Lua through the raw LuaDLL stack API. Initialize is called
 * once per setup phase: Register builds a table of C callbacks and stores it as the class table,
 * SetMtLink later fetches that table to build the Lua-side class and publish it, and the type-name
 * phase adds the type to LuaStringToTypeMapper. Each callback reads the grid from stack slot 1,
 * raises a Lua error with a traceback if that slot does not hold a UIBetterGrid, converts the
 * remaining slots to C# arguments, calls the matching member and returns how many values it
 * pushed. get_isnil instead looks the userdata pointer up in the shared objs dictionary.
 */
using System;
using LuaInterface;

namespace LuaGenerated {
	public class LuaUIBetterGrid
	{
		/// <summary>
		/// Dispatches on the setup phase. SetMtLink calls LuaStatic.GetClassTable, so it expects
		/// Register to have stored the class table first. Phase values not listed fall through and
		/// do nothing.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(global::UIBetterGrid));
                    break;
            }
		}

		public static void Register(IntPtr L)
		{
			// Each lua_setfield(L, -2, name) pops the function just pushed and stores it in this
			// new table, so the table stays at index -1 until the final pop.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_cullContent);
			LuaDLL.lua_setfield(L, -2, "get_cullContent");
			LuaDLL.lua_pushcfunction(L, set_cullContent);
			LuaDLL.lua_setfield(L, -2, "set_cullContent");
			LuaDLL.lua_pushcfunction(L, get_displayOrder);
			LuaDLL.lua_setfield(L, -2, "get_displayOrder");
			LuaDLL.lua_pushcfunction(L, set_displayOrder);
			LuaDLL.lua_setfield(L, -2, "set_displayOrder");
			LuaDLL.lua_pushcfunction(L, Remove);
			LuaDLL.lua_setfield(L, -2, "Remove");
			LuaDLL.lua_pushcfunction(L, RemoveAt);
			LuaDLL.lua_setfield(L, -2, "RemoveAt");
			LuaDLL.lua_pushcfunction(L, RemoveAll);
			LuaDLL.lua_setfield(L, -2, "RemoveAll");
			LuaDLL.lua_pushcfunction(L, AddChild);
			LuaDLL.lua_setfield(L, -2, "AddChild");
			LuaDLL.lua_pushcfunction(L, InsertChild);
			LuaDLL.lua_setfield(L, -2, "InsertChild");
			LuaDLL.lua_pushcfunction(L, AddChildList);
			LuaDLL.lua_setfield(L, -2, "AddChildList");
			LuaDLL.lua_pushcfunction(L, GetChild);
			LuaDLL.lua_setfield(L, -2, "GetChild");
			LuaDLL.lua_pushcfunction(L, GetChildListCount);
			LuaDLL.lua_setfield(L, -2, "GetChildListCount");
			LuaDLL.lua_pushcfunction(L, GetIndex);
			LuaDLL.lua_setfield(L, -2, "GetIndex");
			LuaDLL.lua_pushcfunction(L, GetChildList);
			LuaDLL.lua_setfield(L, -2, "GetChildList");
			LuaDLL.lua_pushcfunction(L, DragToMakeVisible);
			LuaDLL.lua_setfield(L, -2, "DragToMakeVisible");
			LuaDLL.lua_pushcfunction(L, Reposition);
			LuaDLL.lua_setfield(L, -2, "Reposition");
			LuaDLL.lua_pushcfunction(L, AutoScrollDown);
			LuaDLL.lua_setfield(L, -2, "AutoScrollDown");
			LuaDLL.lua_pushcfunction(L, AutoScroll);
			LuaDLL.lua_setfield(L, -2, "AutoScroll");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// "unbind" is mapped to a dummy function, so Lua code can call it on this type without
			// effect.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L,typeof(global::UIBetterGrid));
			LuaDLL.lua_pop(L, 1);
		}

        /// <summary>
        /// Shares LuaStatic's dictionary, keyed by a userdata pointer's Int64 value, so get_isnil
        /// sees the same entries as the rest of the binding.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<Int64, object> objs = LuaStatic.objs;

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L,typeof(global::UIBetterGrid));

			if(LuaStatic.GetClassMetatable(L,typeof(global::UIBetterGrid)))
				LuaDLL.lua_setmetatable(L,-2);
			
			// Stack is now class table, then this new table, which receives the name and the __gc
			// hook and is the table published below.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIBetterGrid");
			LuaDLL.lua_setfield(L, -2, "name");
			//c# dispose function
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			// This third table is filled by createcstable and then becomes the metatable of the
			// published table.
			LuaDLL.lua_newtable(L);
			
			//call lua createcstable function to create lua class from c#
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each pushvalue(-4) copies one of the three tables. The three copies, in order class
			// table, published table, metatable, are the arguments to createcstable. pcall with 0
			// results leaves the three originals on the stack.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// Pops the third table and sets it as the metatable of the published table, leaving
			// the class table and the published table.
			LuaDLL.lua_setmetatable(L, -2);
			
			//set global on package table
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is the published table, now under package and package.loaded.
			// require("UIBetterGrid") therefore returns it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIBetterGrid");

			// The global of the same name is set only when the mapper accepts the short name.
			// package.loaded is filled in either case.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIBetterGrid"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIBetterGrid");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L,typeof(UIBetterGrid));
			// The five values popped are the class table, the published table, package,
			// package.loaded and the copy pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}


		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_cullContent(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			// Index 2 is never read, so a getter ignores any extra arguments.
			LuaDLL.lua_pushboolean(L, self.cullContent);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_cullContent(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			// Standard Lua truthiness applies: a missing argument or nil gives false, and any
			// value other than nil and false gives true, including 0.
			self.cullContent = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_displayOrder(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			// The enum is pushed as its underlying integer, so Lua sees numbers, not names.
			LuaDLL.lua_pushinteger(L, (int)self.displayOrder);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_displayOrder(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			// The Lua integer is cast straight to DisplayOrder, so Lua must pass the enum's
			// numeric value. A non-number reads as 0.
			self.displayOrder = (UIBetterGrid.DisplayOrder)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Remove(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			UnityEngine.Transform arg0=null;
			// nil at slot 2 becomes a null Transform. Any other value is cast directly, so a
			// non-Transform object throws InvalidCastException.
			if(!LuaDLL.lua_isnil(L, 2))
			{
				arg0=(UnityEngine.Transform)Funcs.GetObj(L, 2);
			}
			else
			{
				arg0=null;
			}
			self.Remove(arg0);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int RemoveAt(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			int arg0=0;
			// The index is passed unchanged, so it uses whatever base UIBetterGrid.RemoveAt uses.
			// A non-numeric argument reads as 0.
			arg0=(int)LuaDLL.lua_tointeger(L, 2);
			self.RemoveAt(arg0);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int RemoveAll(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			self.RemoveAll();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AddChild(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			UnityEngine.Transform arg0=null;
			if(!LuaDLL.lua_isnil(L, 2))
			{
				arg0=(UnityEngine.Transform)Funcs.GetObj(L, 2);
			}
			else
			{
				arg0=null;
			}
			bool arg1=false;
			// An omitted third argument reads as false.
			arg1=LuaDLL.lua_toboolean(L, 3);
			self.AddChild(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int InsertChild(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			UnityEngine.Transform arg0=null;
			if(!LuaDLL.lua_isnil(L, 2))
			{
				arg0=(UnityEngine.Transform)Funcs.GetObj(L, 2);
			}
			else
			{
				arg0=null;
			}
			int arg1=0;
			// The position is passed unchanged to InsertChild, with no shift between Lua's 1-based
			// convention and C# indexing.
			arg1=(int)LuaDLL.lua_tointeger(L, 3);
			self.InsertChild(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AddChildList(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			UnityEngine.Transform[] arg0=null;
			{System.Collections.Generic.List<UnityEngine.Transform> arg0Objs=new System.Collections.Generic.List<UnityEngine.Transform>();int len=LuaDLL.lua_objlen(L,2);for(int i=0;i<len;++i){LuaDLL.lua_pushinteger(L, i + 1);LuaDLL.lua_gettable(L, 2);if(!LuaDLL.lua_isnil(L, -1)){UnityEngine.Transform objAdd1=(UnityEngine.Transform)Funcs.GetObj(L, -1);arg0Objs.Add(objAdd1);}else{arg0Objs.Add(null);}LuaDLL.lua_pop(L, 1);}arg0=arg0Objs.ToArray();}
			self.AddChildList(arg0);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChild(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			int arg0=0;
			arg0=(int)LuaDLL.lua_tointeger(L, 2);
			// Both branches push exactly one value. A null child is handed to AddGameObject2Lua as
			// null, so Lua still gets one result.
			var ret=self.GetChild(arg0);if(ret==null){LuaStatic.AddGameObject2Lua(L,null);return 1;}else{LuaStatic.AddGameObject2Lua(L,(UnityEngine.Transform)ret);return 1;}
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChildListCount(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			int ret=self.GetChildListCount();
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetIndex(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			UnityEngine.Transform arg0=null;
			if(!LuaDLL.lua_isnil(L, 2))
			{
				arg0=(UnityEngine.Transform)Funcs.GetObj(L, 2);
			}
			else
			{
				arg0=null;
			}
			int ret=self.GetIndex(arg0);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChildList(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			var ret=self.GetChildList();
			int count1=0;
			LuaDLL.lua_newtable(L);
			// For each element the object is pushed, then the key. lua_insert moves the key below
			// the object so lua_settable(-3) stores table[count] = object. Two children give
			// {[1]=a, [2]=b}, and null entries go through AddGameObject2Lua as null.
			foreach(var b1 in ret){if(b1==null){LuaStatic.AddGameObject2Lua(L,null);}else{LuaStatic.AddGameObject2Lua(L,(UnityEngine.Transform)b1);}count1++;LuaDLL.lua_pushnumber(L,count1);LuaDLL.lua_insert(L, -2);LuaDLL.lua_settable(L,-3);}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int DragToMakeVisible(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}

			int arg0=0;
			arg0=(int)LuaDLL.lua_tointeger(L, 2);
			float arg1=0;
			// Lua numbers are doubles, so the amount is narrowed to float.
			arg1=(float)LuaDLL.lua_tonumber(L, 3);
			self.DragToMakeVisible(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Reposition(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			self.Reposition();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AutoScrollDown(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			self.AutoScrollDown();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AutoScroll(IntPtr L)
		{
            UIBetterGrid self = Funcs.GetObj(L, 1) as UIBetterGrid;
			if(self==null){LuaStatic.traceback(L,"nullobj call");LuaDLL.lua_error(L);return 1;}
			self.AutoScroll();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{   IntPtr ptr=LuaDLL.lua_touserdata(L, 1);
			UIBetterGrid obj=null;object entry=null;
			// Returns true when the pointer has no entry, or when the stored entry compares equal
			// to null. An entry of another type makes the cast throw.
			if(objs.TryGetValue(ptr.ToInt64(),out entry)){obj=(UIBetterGrid)entry;LuaDLL.lua_pushboolean(L,obj==null);}else{LuaDLL.lua_pushboolean(L, true);}return 1;
		}
	}
}
