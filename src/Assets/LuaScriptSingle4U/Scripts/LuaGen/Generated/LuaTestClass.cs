/*
 * Binds the C# class TestNamespace.TestClass and its nested TestNestedClass to Lua through the Lua
 * C API. Each callback reads its arguments from fixed Lua stack slots, converts them to C# values,
 * calls the matching C# member, pushes any result and returns how many values it left for Lua.
 * Initialize dispatches one setup phase per call. Register builds a table of the callbacks and
 * hands it to RegisterClassTable. SetMtLink asks GetClassTable for the same type, builds the
 * metatable and stores it in package.loaded and, when allowed, as a global. The nested binding has
 * its own Initialize, which the outer Initialize does not call.
 */
namespace LuaGenerated.LuaTestNamespace
{	public class LuaTestClass
    {
		static LuaInterface.lua_CFunction dsa;
		static LuaInterface.lua_CFunction dsb;
		static LuaInterface.lua_CFunction dsc;
		static LuaInterface.lua_CFunction dsd;
		static LuaInterface.lua_CFunction dse;
		static LuaInterface.lua_CFunction dsf;
		static LuaInterface.lua_CFunction dsg;
		static LuaInterface.lua_CFunction dsh;
		static LuaInterface.lua_CFunction dsi;
		static LuaInterface.lua_CFunction dsj;
		static LuaInterface.lua_CFunction dsk;
		static LuaInterface.lua_CFunction dsl;
		static LuaInterface.lua_CFunction dsm;
		static LuaInterface.lua_CFunction dsn;
		static LuaInterface.lua_CFunction dso;
		static LuaInterface.lua_CFunction dsp;

		/// <summary>
		/// Static getter: there is no object argument, so it only pushes the static string and
		/// returns 1 so Lua receives that one value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_StaticText(System.IntPtr L)
        {
			LuaInterface.LuaDLL.lua_pushstring(L,TestNamespace.TestClass.StaticText);
             return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_StaticText(System.IntPtr L)
        {
			// A static setter has no self argument, so the new value is the first stack slot;
			// lua_tostring also accepts numbers and turns them into their string form.
			TestNamespace.TestClass.StaticText = LuaInterface.LuaDLL.lua_tostring(L,1);
             return 0;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_Text(System.IntPtr L)
        {
			// With colon syntax such as obj:get_Text(), slot 1 is the object itself; GetObj maps
			// it back to the C# instance, and the as-cast gives null if it is missing or of
			// another type.
			TestNamespace.TestClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass;
			if(obj == null) {
             // A null object is never dereferenced: the message goes through traceback and a Lua
             // error is raised in its place.
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
             LuaInterface.LuaDLL.lua_pushstring(L,obj.Text);
             return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_Text(System.IntPtr L)
        {
			TestNamespace.TestClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass;
			if(obj == null) {
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
			// Slot 2 holds the new value because slot 1 is taken by the object.
			obj.Text = LuaInterface.LuaDLL.lua_tostring(L,2);
             return 0;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int StaticGetText(System.IntPtr L)
        {
             string arg0=null;
			// Static method, so its only argument is in slot 1.
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
			System.String o = TestNamespace.TestClass.StaticGetText(arg0);
             LuaInterface.LuaDLL.lua_pushstring(L,o);
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int AppendText(System.IntPtr L)
        {
			TestNamespace.TestClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass;
			if(obj == null) {
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
             string arg0=null;
			// For an instance method, the real arguments start at slot 2, after the object.
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,2);
			System.String o_t = obj.AppendText(arg0);
             LuaInterface.LuaDLL.lua_pushstring(L,o_t);
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestIntArray(System.IntPtr L)
        {
             // Reads a Lua sequence from slot 1 into int[], e.g. {5,7} gives lua_objlen 2, keys 1
             // and 2 are read and the result is [5,7]; an empty table gives an empty array.
             int[] arg0=null;
			System.Collections.Generic.List<int> arg0_t = new System.Collections.Generic.List<int>();
// The length is read once into i; Lua arrays are 1-based, so C# index j reads key j+1.
for(int i=LuaInterface.LuaDLL.lua_objlen(L,1), j=0; j<i; j++)
{
	int ef_item;	       
    LuaInterface.LuaDLL.lua_pushinteger(L,j+1);
    // lua_gettable replaces the pushed key with table[key], so the element now sits at the top of
    // the stack.
    LuaInterface.LuaDLL.lua_gettable(L,1);
    ef_item = LuaInterface.LuaDLL.lua_tointeger(L,-1);
    // Popping the element restores the stack to its state before the iteration, so slot 1 still
    // addresses the table on the next pass.
    LuaInterface.LuaDLL.lua_pop(L,1);
    arg0_t.Add(ef_item);
}
			arg0 = arg0_t.ToArray();
             string arg1=null;
			// The string argument comes after the table, in slot 2.
			arg1 = LuaInterface.LuaDLL.lua_tostring(L,2);
			System.Int32[] o = TestNamespace.TestClass.TestIntArray(arg0,arg1);
			        {
            int narg = 0;
            // The result table is built on top of the stack, and it is the single value the final
            // return 1 hands back.
            LuaInterface.LuaDLL.lua_newtable(L);
			
	foreach(System.Int32 ret_item in o)
    {
        // Per element the value is pushed first and then its 1-based key; lua_insert(-2) moves the
        // key below the value, so lua_settable(-3) finds table, key and value and stores
        // table[key]=value, popping both. For o = {4,9} this yields {[1]=4,[2]=9}.
        LuaInterface.LuaDLL.lua_pushinteger(L,ret_item);
        narg++;
        LuaInterface.LuaDLL.lua_pushnumber(L,narg);
  	    LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
    }
            return 1;    
		}
}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestIntArrayArray(System.IntPtr L)
        {
             string arg0=null;
			// Arguments: a string in slot 1, a table of tables in slot 2 and a string in slot 3.
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
             int[][] arg1=null;
			System.Collections.Generic.List<int[]> arg1_t = new System.Collections.Generic.List<int[]>();
for(int i=LuaInterface.LuaDLL.lua_objlen(L,2), j=0; j<i; j++)
{
	int[] ef_item= null;	       
    LuaInterface.LuaDLL.lua_pushinteger(L,j+1);
    // The inner table fetched here stays on the stack while its elements are read, so it is
    // addressed relative to the top.
    LuaInterface.LuaDLL.lua_gettable(L,2);
	System.Collections.Generic.List<int> ef_item_t = new System.Collections.Generic.List<int>();
// lua_objlen(L,-1) measures the inner table; after a key is pushed the inner table is at -2, which
// is why the inner lua_gettable uses -2.
for(int k=LuaInterface.LuaDLL.lua_objlen(L,-1), l=0; l<k; l++)
{
	int efef_item;	       
    LuaInterface.LuaDLL.lua_pushinteger(L,l+1);
    LuaInterface.LuaDLL.lua_gettable(L,-2);
    efef_item = LuaInterface.LuaDLL.lua_tointeger(L,-1);
    LuaInterface.LuaDLL.lua_pop(L,1);
    ef_item_t.Add(efef_item);
}
			ef_item = ef_item_t.ToArray();
    // Pops the inner table itself, leaving slot 2 as the outer table for the next row. For
    // {{1,2},{3}} the result is [[1,2],[3]].
    LuaInterface.LuaDLL.lua_pop(L,1);
    arg1_t.Add(ef_item);
}
			arg1 = arg1_t.ToArray();
             string arg2=null;
			arg2 = LuaInterface.LuaDLL.lua_tostring(L,3);
			System.Int32[][] o = TestNamespace.TestClass.TestIntArrayArray(arg0,arg1,arg2);
			        {
            int nargef = 0;
            // Outer result table; each row is built as a fresh table on top of it before being
            // stored.
            LuaInterface.LuaDLL.lua_newtable(L);
			
	foreach(int[] ef_item2 in o)
    {
                       
        {
            int nargefef = 0;
            // The inner table sits above the outer one; its own values use the same push-value,
            // push-key, insert, settable pattern.
            LuaInterface.LuaDLL.lua_newtable(L);
			
	foreach(int efef_item2 in ef_item2)
    {
        LuaInterface.LuaDLL.lua_pushinteger(L,efef_item2);
        nargefef++;
        LuaInterface.LuaDLL.lua_pushnumber(L,nargefef);
  	    LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
    }
}
        nargef++;
        // Once a row is filled, its table is the value on top: the outer key is pushed, moved
        // below it, and lua_settable(-3) stores the row into the outer table.
        LuaInterface.LuaDLL.lua_pushnumber(L, nargef);
  	    LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
    }
            return 1;    
		}
}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestArrayList(System.IntPtr L)
        {
             string arg0=null;
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
             System.Collections.ArrayList arg1=null;
			System.Collections.ArrayList arg1_t = null;
		    // The list conversion in both directions is left to LuaStatic: ReadArrayListFromLua
		    // reads the table at slot 2.
		    arg1_t = LuaInterface.LuaStatic.ReadArrayListFromLua(L, 2);
		            arg1 = arg1_t;
             string arg2=null;
			arg2 = LuaInterface.LuaDLL.lua_tostring(L,3);
			System.Collections.ArrayList o = TestNamespace.TestClass.TestArrayList(arg0,arg1,arg2);
			// The return of 1 relies on WriteArrayListToLua leaving the converted list as one
			// value on top.
			LuaInterface.LuaStatic.WriteArrayListToLua(L, o);
        return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestArrayListArray(System.IntPtr L)
        {
             string arg0=null;
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
             System.Collections.ArrayList[] arg1=null;
			System.Collections.Generic.List<System.Collections.ArrayList> arg1_t = new System.Collections.Generic.List<System.Collections.ArrayList>();
// Each element of the table in slot 2 is pushed to the top and read as an ArrayList from index -1.
for(int i=LuaInterface.LuaDLL.lua_objlen(L,2), j=0; j<i; j++)
{
	System.Collections.ArrayList ef_item= null;	       
    LuaInterface.LuaDLL.lua_pushinteger(L,j+1);
    LuaInterface.LuaDLL.lua_gettable(L,2);
	System.Collections.ArrayList ef_item_t = null;
		    ef_item_t = LuaInterface.LuaStatic.ReadArrayListFromLua(L, -1);
		            ef_item = ef_item_t;
    // Pops the element that lua_gettable pushed, keeping slot 2 addressable for the next key.
    LuaInterface.LuaDLL.lua_pop(L,1);
    arg1_t.Add(ef_item);
}
			arg1 = arg1_t.ToArray();
             string arg2=null;
			arg2 = LuaInterface.LuaDLL.lua_tostring(L,3);
			System.Collections.ArrayList[] o = TestNamespace.TestClass.TestArrayListArray(arg0,arg1,arg2);
			        {
            int narg = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
			
	foreach(System.Collections.ArrayList ret_item in o)
    {
        // Each list is pushed by WriteArrayListToLua and then stored under its 1-based key with
        // the insert and settable pattern.
        LuaInterface.LuaStatic.WriteArrayListToLua(L, ret_item);
        narg++;
        LuaInterface.LuaDLL.lua_pushnumber(L,narg);
  	    LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
    }
            return 1;    
		}
}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestHashtable(System.IntPtr L)
        {
             string arg0=null;
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
             System.Collections.Hashtable arg1=null;
			System.Collections.Hashtable arg1_t = null;
		    // Same shape as TestArrayList, but the table in slot 2 is converted to and from a
		    // Hashtable by LuaStatic.
		    arg1_t = LuaInterface.LuaStatic.ReadHashtableFromLua(L, 2);
		            arg1 = arg1_t;
             string arg2=null;
			arg2 = LuaInterface.LuaDLL.lua_tostring(L,3);
			System.Collections.Hashtable o = TestNamespace.TestClass.TestHashtable(arg0,arg1,arg2);
			LuaInterface.LuaStatic.WriteHashtableToLua(L, o);
        return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestHashtableArray(System.IntPtr L)
        {
             string arg0=null;
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
             System.Collections.Hashtable[] arg1=null;
			System.Collections.Generic.List<System.Collections.Hashtable> arg1_t = new System.Collections.Generic.List<System.Collections.Hashtable>();
// Same element loop as TestArrayListArray, with ReadHashtableFromLua applied to each fetched
// element.
for(int i=LuaInterface.LuaDLL.lua_objlen(L,2), j=0; j<i; j++)
{
	System.Collections.Hashtable ef_item= null;	       
    LuaInterface.LuaDLL.lua_pushinteger(L,j+1);
    LuaInterface.LuaDLL.lua_gettable(L,2);
	System.Collections.Hashtable ef_item_t = null;
		    ef_item_t = LuaInterface.LuaStatic.ReadHashtableFromLua(L, -1);
		            ef_item = ef_item_t;
    LuaInterface.LuaDLL.lua_pop(L,1);
    arg1_t.Add(ef_item);
}
			arg1 = arg1_t.ToArray();
             string arg2=null;
			arg2 = LuaInterface.LuaDLL.lua_tostring(L,3);
			System.Collections.Hashtable[] o = TestNamespace.TestClass.TestHashtableArray(arg0,arg1,arg2);
			        {
            int narg = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
			
	foreach(System.Collections.Hashtable ret_item in o)
    {
        // Each Hashtable is written to Lua and stored at keys 1, 2, 3 and so on in the result
        // table.
        LuaInterface.LuaStatic.WriteHashtableToLua(L, ret_item);
        narg++;
        LuaInterface.LuaDLL.lua_pushnumber(L,narg);
  	    LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
    }
            return 1;    
		}
}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestFuncRef(System.IntPtr L)
        {
             // Anything other than a function in slot 1 leaves arg0 null, so the C# method
             // receives null.
             LuaInterface.LuaRegistryRef arg0=null;
			if (LuaInterface.LuaDLL.lua_isfunction(L,1))
{
// The function is copied to the top so CreateRef works on the copy and slot 1 keeps the original
// argument.
LuaInterface.LuaDLL.lua_pushvalue(L,1);
arg0 = LuaInterface.LuaRegistryRef.CreateRef(L);
}
			TestNamespace.TestClass.TestFuncRef(arg0);
             // Returns 0: the C# method's effect is the registration alone, and Lua receives no
             // values.
             return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestClass(System.IntPtr L)
        {
			// Constructor callback: it makes a new instance, and AddGameObject2Lua is expected to
			// push its Lua form, the one value returned.
			TestNamespace.TestClass obj = new TestNamespace.TestClass();
                     LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
             return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
          // Each phase is a separate call; a value matching none of the three cases does nothing.
          switch (initializeType)
          {
            case LuaInitializeType.LUA_REGISTER:
              {
                Register(L);
                break;
              }
            case LuaInitializeType.LUA_SET_MTLINK:
              {
                SetMtLink(L);
                break;
              }
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
              {
                LuaStringToTypeMapper.Instance.AddClassType(typeof(TestNamespace.TestClass));
                break;
              }
          }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table stays at the top; each lua_setfield(L,-2,name) pops the pushed
            // function and stores it under that name, so the table is on top again for the next
            // pair.
            LuaInterface.LuaDLL.lua_newtable(L);

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_StaticText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_StaticText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_StaticText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_StaticText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_Text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_Text");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_Text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_Text");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(StaticGetText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "StaticGetText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AppendText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AppendText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestIntArray));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestIntArray");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestIntArrayArray));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestIntArrayArray");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestArrayList));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestArrayList");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestArrayListArray));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestArrayListArray");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestHashtable));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestHashtable");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestHashtableArray));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestHashtableArray");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestFuncRef));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestFuncRef");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestClass));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestClass");

            // "unbind" is bound to LuaStatic.dummyFunction, not to a member of the C# class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            // RegisterClassTable is called while the filled table is still on top; the pop
            // afterwards removes this function's own copy.
            LuaInterface.LuaStatic.RegisterClassTable(L,typeof(TestNamespace.TestClass));

			LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // Stack after this call: the class value for this type, written C below.
            LuaInterface.LuaStatic.GetClassTable(L,typeof(TestNamespace.TestClass));

            // When a class metatable is found, it is pushed and lua_setmetatable pops it onto C;
            // when the call returns false, C gets no metatable.
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TestNamespace.TestClass)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // M, the metatable for instances, gets a name field and GameObjectGC as __gc. Stack:
            // C, M.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TestClass");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

            // A second empty table T. Stack: C, M, T, and after the getglobal also the
            // createcstable function f.
            LuaInterface.LuaDLL.lua_newtable(L);

            // get function of createcstable
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // push meta table of class table for createcstable argument object
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // push class table for createcstable argument class
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // push type name for createcstable argument string
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Each lua_pushvalue(L,-4) above copies the value four slots down, and the stack grows
            // by one each time, so the three arguments are, in order, C, M and T. The call expects
            // no results and its status is not checked.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // T becomes the metatable of M and is popped, leaving C, M.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);

            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            // load the loaded table
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded"); 
            // Stack is C, M, package, loaded; the copy of M stored here makes require with the
            // full type name return M.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestNamespace.TestClass"); 
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TestClass"))
            {
                // With package and loaded on top, -3 is M again, so the global short name is bound
                // to the same table.
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L,"TestClass");
            }

            //metatable is on the top of the stack, register it as userdata - so right way to release
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // Stack is C, M, package, loaded plus one more copy of M for
            // RegisterUserdataMetatable.
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(TestNamespace.TestClass));	
						
            // Removes those five values: C, M, package, loaded and the last copy of M.
            LuaInterface.LuaDLL.lua_pop(L,5);        		
        }	
		
		/// <summary>
		/// Not a separate dictionary: it refers to the same instance as LuaStatic.objs.
		/// </summary>
		static public readonly System.Collections.Generic.Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// Mirrors the outer binding for TestNestedClass. It is registered under the full name
        /// TestNamespace.TestClass.TestNestedClass and the short global TestNestedClass.
        /// </summary>
        public class LuaTestNestedClass
        {
		static LuaInterface.lua_CFunction dsq;
		static LuaInterface.lua_CFunction dsr;
		static LuaInterface.lua_CFunction dss;
		static LuaInterface.lua_CFunction dsu;
		static LuaInterface.lua_CFunction dsv;
		static LuaInterface.lua_CFunction dsw;
		static LuaInterface.lua_CFunction dsx;
		static LuaInterface.lua_CFunction dsy;
		static LuaInterface.lua_CFunction dsz;

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_StaticText(System.IntPtr L)
        {
			// Reads TestNestedClass's own static field, not the outer class's.
			LuaInterface.LuaDLL.lua_pushstring(L,TestNamespace.TestClass.TestNestedClass.StaticText);
             return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_StaticText(System.IntPtr L)
        {
			TestNamespace.TestClass.TestNestedClass.StaticText = LuaInterface.LuaDLL.lua_tostring(L,1);
             return 0;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_Text(System.IntPtr L)
        {
			// The as-cast targets the nested type, so an outer TestClass object in slot 1 is
			// rejected as null.
			TestNamespace.TestClass.TestNestedClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass.TestNestedClass;
			if(obj == null) {
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
             LuaInterface.LuaDLL.lua_pushstring(L,obj.Text);
             return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_Text(System.IntPtr L)
        {
			TestNamespace.TestClass.TestNestedClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass.TestNestedClass;
			if(obj == null) {
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
			// Slot 2 holds the value, after the object in slot 1.
			obj.Text = LuaInterface.LuaDLL.lua_tostring(L,2);
             return 0;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int StaticGetText(System.IntPtr L)
        {
             string arg0=null;
			// Static call: slot 1 holds the argument.
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,1);
			System.String o = TestNamespace.TestClass.TestNestedClass.StaticGetText(arg0);
             LuaInterface.LuaDLL.lua_pushstring(L,o);
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int AppendText(System.IntPtr L)
        {
			TestNamespace.TestClass.TestNestedClass obj = LuaInterface.Funcs.GetObj(L,1) as TestNamespace.TestClass.TestNestedClass;
			if(obj == null) {
             LuaInterface.LuaStatic.traceback(L,"nullobj call");
             LuaInterface.LuaDLL.lua_error(L);
             return 1;
		}
             string arg0=null;
			// Slot 1 is the nested object; the text argument is in slot 2.
			arg0 = LuaInterface.LuaDLL.lua_tostring(L,2);
			System.String o_t = obj.AppendText(arg0);
             LuaInterface.LuaDLL.lua_pushstring(L,o_t);
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int TestNestedClass(System.IntPtr L)
        {
			TestNamespace.TestClass.TestNestedClass obj = new TestNamespace.TestClass.TestNestedClass();
                     // Pushes the new nested instance as the single return value.
                     LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
             return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
          switch (initializeType)
          {
            case LuaInitializeType.LUA_REGISTER:
              {
                Register(L);
                break;
              }
            case LuaInitializeType.LUA_SET_MTLINK:
              {
                SetMtLink(L);
                break;
              }
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
              {
                // Adds the nested type, not the outer one, to LuaStringToTypeMapper.
                LuaStringToTypeMapper.Instance.AddClassType(typeof(TestNamespace.TestClass.TestNestedClass));
                break;
              }
          }
        }

        public static void Register(System.IntPtr L)
        {
            // Same table-building pattern as the outer Register, limited to the nested members
            // plus unbind.
            LuaInterface.LuaDLL.lua_newtable(L);

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_StaticText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_StaticText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_StaticText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_StaticText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_Text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_Text");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_Text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_Text");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(StaticGetText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "StaticGetText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AppendText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AppendText");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(TestNestedClass));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestNestedClass");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            LuaInterface.LuaStatic.RegisterClassTable(L,typeof(TestNamespace.TestClass.TestNestedClass));

			LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // The stack steps are the same as the outer SetMtLink: C, then M with name and __gc,
            // then T handed to createcstable.
            LuaInterface.LuaStatic.GetClassTable(L,typeof(TestNamespace.TestClass.TestNestedClass));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TestNamespace.TestClass.TestNestedClass)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TestNestedClass");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

            LuaInterface.LuaDLL.lua_newtable(L);

            // get function of createcstable
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // push meta table of class table for createcstable argument object
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // push class table for createcstable argument class
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // push type name for createcstable argument string
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);

            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            // load the loaded table
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded"); 
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // The full nested name is the package.loaded key under which M is stored.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TestNamespace.TestClass.TestNestedClass"); 
            // The short global is bound only when LuaStringToTypeMapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TestNestedClass"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L,"TestNestedClass");
            }

            //metatable is on the top of the stack, register it as userdata - so right way to release
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(TestNamespace.TestClass.TestNestedClass));	
						
            // Pops C, M, package, loaded and the copy of M.
            LuaInterface.LuaDLL.lua_pop(L,5);        		
        }	
		
		/// <summary>
		/// Refers to the same LuaStatic.objs dictionary as the outer class's objs field.
		/// </summary>
		static public readonly System.Collections.Generic.Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;
        }
	}
}
