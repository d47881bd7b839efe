/*
 * Exposes ExtraPatcherDownload to Lua through C-callable wrappers that read arguments from the Lua
 * stack, call the matching C# member and push any result back. Initialize dispatches by phase:
 * Register builds the method table, SetMtLink then wires metatables and publishes a table under
 * the class name, and the type-name phase records the class for lookup. Instance wrappers raise a
 * Lua error when slot 1 does not hold an ExtraPatcherDownload.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaExtraPatcherDownload
    {
        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int Download( IntPtr L )
        {
            // Slot 1 is the receiver, as with colon-syntax calls from Lua, and the "as" cast turns
            // any other value into null.
            ExtraPatcherDownload obj = Funcs.GetObj( L, 1 ) as ExtraPatcherDownload;
            if ( obj == null )
            {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 2);

            string arg1 = null;
            arg1 = LuaDLL.lua_tostring(L, 3);

            string arg2 = null;
            arg2 = LuaDLL.lua_tostring(L, 4);

            float arg3 = 0;
            // lua_tonumber yields 0 for a value that is not a number, and the double is narrowed
            // to float.
            arg3 = (float)LuaDLL.lua_tonumber(L, 5);

            LuaInterface.LUACALLBACKFUNC func5 = null;
            // Only a function or table is kept as the callback; anything else passes null. The
            // value is copied first because luaL_ref pops the top of the stack into the registry
            // and returns an integer reference, so slot 6 stays in place.
            if ( LuaDLL.lua_isfunction( L, 6 ) || LuaDLL.lua_istable( L, 6 ) )
            {
                LuaDLL.lua_pushvalue( L, 6 );
                func5 = new LuaInterface.LUACALLBACKFUNC( LuaDLL.luaL_ref( L, LuaIndexes.LUA_REGISTRYINDEX ) );
            }

            obj.Download(arg0, arg1, arg2, arg3, func5);
            // Zero means no values are returned to Lua.
            return 0;
        }

        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int Cancel( IntPtr L )
        {
            ExtraPatcherDownload obj = Funcs.GetObj( L, 1 ) as ExtraPatcherDownload;
            if ( obj == null )
            {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            obj.Cancel();
            return 0;
        }

        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int setSpeedLimit( IntPtr L )
        {
            ExtraPatcherDownload obj = Funcs.GetObj( L, 1 ) as ExtraPatcherDownload;
            if ( obj == null )
            {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            float arg0 = 0;
            arg0 = (float)LuaDLL.lua_tonumber(L, 2);

            obj.setSpeedLimit(arg0);
            return 0;
        }

        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int Create( IntPtr L )
        {
            ExtraPatcherDownload ret = ExtraPatcherDownload.Create();
            if ( ret == null )
            {
                LuaStatic.AddGameObject2Lua( L,  null );
            }                
            else
            {
                LuaStatic.AddGameObject2Lua( L, ret );
            }
            // One value, the wrapped object or the null case, is left for Lua.
            return 1;            
        }

        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int IsFileDownloading( IntPtr L )
        {
            string arg0 = null;
            // Static members have no receiver, so their first argument is read from slot 1 and Lua
            // calls them with dot syntax.
            arg0 = LuaDLL.lua_tostring(L, 1);

            bool ret = ExtraPatcherDownload.IsFileDownloading(arg0);
            LuaDLL.lua_pushboolean( L, ret );
            return 1;
        }
        
        [MonoPInvokeCallback( typeof( LuaInterface.lua_CFunction ) )]
        public static int CalcFileMd5( IntPtr L )
        {
            string arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 1);

            string ret = ExtraPatcherDownload.CalcFileMd5(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        /// <summary>
        /// This field refers to the same dictionary instance as LuaStatic.objs.
        /// </summary>
        public static readonly Dictionary<Int64, object> objs = LuaInterface.LuaStatic.objs;

        public static void Initialize( IntPtr L, LuaInitializeType initializeType )
        {
            switch ( initializeType )
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register( L );
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink( L );
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType( typeof( ExtraPatcherDownload ) );
                    break;
                default:
                    break;
            }
        }

        public static void Register( IntPtr L )
        {
            // Each push/setfield pair stores the function into the new table sitting one below it
            // at -2, leaving that table on top for the next pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, Download);
            LuaDLL.lua_setfield( L, -2, "Download" );
            LuaDLL.lua_pushcfunction(L, Cancel);
            LuaDLL.lua_setfield( L, -2, "Cancel" );
            LuaDLL.lua_pushcfunction(L, setSpeedLimit);
            LuaDLL.lua_setfield( L, -2, "setSpeedLimit" );
            LuaDLL.lua_pushcfunction(L, Create);
            LuaDLL.lua_setfield(L, -2, "Create");
            LuaDLL.lua_pushcfunction(L, IsFileDownloading);
            LuaDLL.lua_setfield(L, -2, "IsFileDownloading");
            LuaDLL.lua_pushcfunction(L, CalcFileMd5);
            LuaDLL.lua_setfield(L, -2, "CalcFileMd5");
            LuaDLL.lua_pushcfunction( L, LuaStatic.dummyFunction );
            // unbind maps to LuaStatic.dummyFunction.
            LuaDLL.lua_setfield( L, -2, "unbind" );
            LuaStatic.RegisterClassTable( L, typeof( ExtraPatcherDownload ) );
            // The pop removes the method table once it has been handed to RegisterClassTable.
            LuaDLL.lua_pop( L, 1 );
        }


        public static void SetMtLink( IntPtr L )
        {
            LuaStatic.GetClassTable( L, typeof( ExtraPatcherDownload ) );
            // When a class metatable is reported, lua_setmetatable attaches it to the class table
            // and pops it.
            if ( LuaStatic.GetClassMetatable( L, typeof( ExtraPatcherDownload ) ) )
            {
                LuaDLL.lua_setmetatable( L, -2 );
            }

            LuaDLL.lua_newtable( L );
            LuaDLL.lua_pushstring( L, "ExtraPatcherDownload" );
            LuaDLL.lua_setfield( L, -2, "name" );
            LuaDLL.lua_pushcfunction( L, LuaStatic.GameObjectGC );
            LuaDLL.lua_setfield( L, -2, "__gc" );
            LuaDLL.lua_newtable( L );
            LuaDLL.lua_getglobal( L, "createcstable" );
            // The stack is class table, new table, inner table, createcstable, so each pushvalue
            // at -4 copies the next of the three tables, passing them in that order.
            LuaDLL.lua_pushvalue( L, -4 );
            LuaDLL.lua_pushvalue( L, -4 );
            LuaDLL.lua_pushvalue( L, -4 );
            LuaDLL.lua_pcall( L, 3, 0, 0 );
            // After the call the inner table becomes the metatable of the new table, which then
            // sits directly above the class table.
            LuaDLL.lua_setmetatable( L, -2 );
            LuaDLL.lua_getglobal( L, "package" );
            LuaDLL.lua_getfield( L, -1, "loaded" );
            // Index -3 is the new table, not the class table, so package.loaded and the optional
            // global receive that table.
            LuaDLL.lua_pushvalue( L, -3 );
            LuaDLL.lua_setfield( L, -2, "ExtraPatcherDownload" );

            if ( LuaStringToTypeMapper.Instance.IsValidTypeShortName( "ExtraPatcherDownload" ) )
            {
                LuaDLL.lua_pushvalue( L, -3 );
                LuaDLL.lua_setglobal( L, "ExtraPatcherDownload" );
            }

            LuaDLL.lua_pushvalue( L, -3 );
            LuaStatic.RegisterUserdataMetatable( L, typeof( ExtraPatcherDownload ) );
            // The five values popped are the class table, the new table, package, package.loaded
            // and the copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop( L, 5 );
        }
    }
}
