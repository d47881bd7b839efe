/*
 * Exposes UnityEngine.Quaternion to Lua through static callbacks. Each callback reads its
 * arguments from the Lua stack, calls the matching Unity member and pushes back its results.
 * Quaternions arrive as wrapped objects, fetched with Funcs.GetObj or looked up in the shared objs
 * dictionary, while Vector3 values pass through LuaStatic's read and write helpers. Initialize
 * runs one setup phase per call: Register builds the table of callbacks and hands it to LuaStatic,
 * SetMtLink builds the metatable with the __mul operator and publishes it, and the type-name phase
 * records the type with LuaStringToTypeMapper. Each callback delegate is created once and cached
 * in a static field.
 */
namespace LuaGenerated.LuaUnityEngine {
    using System;
    using System.Collections.Generic;
    using LuaInterface;

    /// <summary>
    /// Holds only static members, so an instance made with the public constructor carries no state.
    /// </summary>
    public class LuaQuaternion {
        public LuaQuaternion() {
        }

        
        /// <summary>
        /// Each private lua_CFunction field caches the delegate for the callback declared after it.
        /// Register creates the delegate on first use and reuses it on later calls. The static
        /// reference keeps the delegate reachable while native Lua may still call through the
        /// function pointer made from it.
        /// </summary>
        private static lua_CFunction fsz;
        /// <summary>
        /// Pushes a new wrapped copy of Quaternion.identity, the rotation (0,0,0,1), and reports
        /// one result. It reads no arguments, so it works whether or not a self value is passed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_identity(IntPtr L) {
            LuaStatic.AddGameObject2Lua(L,(object)UnityEngine.Quaternion.identity);
            return 1;
        }
        
        private static lua_CFunction fta;
        /// <summary>
        /// Reads the Quaternion in slot 1 and pushes its Euler angles, in degrees, as a Vector3
        /// through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_eulerAngles(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            LuaStatic.WriteVector3ToLua(L,obj.eulerAngles);
            return 1;
        }
        
        private static lua_CFunction ftb;
        /// <summary>
        /// Converts the Vector3 of degrees in slot 2 into a rotation and stores it into the
        /// Quaternion in slot 1. It returns 0 results because the change is delivered through
        /// Funcs.ModifyValue, not as a return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_eulerAngles(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            UnityEngine.Vector3 v;
            v=default(UnityEngine.Vector3);
            v=LuaStatic.ReadVector3FromLua(L,2);
            obj.eulerAngles=v;
            // Quaternion is a struct, so obj is a local copy. This hands the changed copy back for
            // slot 1; without it, the assignment above would be lost when the method returns.
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction ftc;
        /// <summary>
        /// Each component getter pushes the raw stored component as a Lua number, with no
        /// normalisation. A Quaternion built with Quaternion(1,2,3,4) therefore reports x as 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_x(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            LuaDLL.lua_pushnumber(L,obj.x);
            return 1;
        }
        
        private static lua_CFunction ftd;
        /// <summary>
        /// lua_tonumber yields a double, which is narrowed to float here. A value that is neither a
        /// number nor a numeric string reads as 0, so set_x with nil in slot 2 zeroes x rather than
        /// failing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_x(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            obj.x=(float)LuaDLL.lua_tonumber(L,2);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction fte;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_y(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            LuaDLL.lua_pushnumber(L,obj.y);
            return 1;
        }
        
        private static lua_CFunction ftf;
        /// <summary>
        /// Like the x setter, each component setter edits one field and leaves the quaternion
        /// unnormalised. Writing y=1 on identity gives (0,1,0,1), whose length is about 1.414.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_y(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            obj.y=(float)LuaDLL.lua_tonumber(L,2);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction ftg;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_z(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            LuaDLL.lua_pushnumber(L,obj.z);
            return 1;
        }
        
        private static lua_CFunction fth;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_z(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            obj.z=(float)LuaDLL.lua_tonumber(L,2);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction fti;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_w(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            LuaDLL.lua_pushnumber(L,obj.w);
            return 1;
        }
        
        private static lua_CFunction ftj;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_w(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            obj.w=(float)LuaDLL.lua_tonumber(L,2);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, keyed by a userdata address
        /// converted with ToInt64. Quaternion_mul reads its operands from this dictionary directly
        /// instead of going through Funcs.GetObj.
        /// </summary>
        public static readonly Dictionary<long,object> objs = LuaStatic.objs;

        
        private static lua_CFunction ftk;
        /// <summary>
        /// Overwrites all four components with slots 2 to 5, in x, y, z, w order. Missing slots
        /// read as 0, so calling Set with only the quaternion leaves (0,0,0,0).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Set(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            float a=0;
            a=(float)LuaDLL.lua_tonumber(L,2);
            float b=0;
            b=(float)LuaDLL.lua_tonumber(L,3);
            float c=0;
            c=(float)LuaDLL.lua_tonumber(L,4);
            float d=0;
            d=(float)LuaDLL.lua_tonumber(L,5);
            obj.Set(a,b,c,d);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction ftl;
        /// <summary>
        /// Replaces the Quaternion in slot 1 with the rotation that turns the slot 2 direction into
        /// the slot 3 direction, then writes the copy back as the setters do.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetFromToRotation(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            UnityEngine.Vector3 fromDirection=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_d=default(UnityEngine.Vector3);
            _v_d=LuaStatic.ReadVector3FromLua(L,2);
            fromDirection=_v_d;
            UnityEngine.Vector3 toDirection=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_e=default(UnityEngine.Vector3);
            _v_e=LuaStatic.ReadVector3FromLua(L,3);
            toDirection=_v_e;
            obj.SetFromToRotation(fromDirection,toDirection);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction ftm;
        /// <summary>
        /// This single-vector form lets Unity use Vector3.up as the up direction, whereas
        /// SetLookRotationEx takes the up vector from slot 3. The two names give Lua separate entry
        /// points for the two overloads.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookRotation(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            UnityEngine.Vector3 view=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_d=default(UnityEngine.Vector3);
            _v_d=LuaStatic.ReadVector3FromLua(L,2);
            view=_v_d;
            obj.SetLookRotation(view);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction ftn;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookRotationEx(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            UnityEngine.Vector3 view=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_d=default(UnityEngine.Vector3);
            _v_d=LuaStatic.ReadVector3FromLua(L,2);
            view=_v_d;
            UnityEngine.Vector3 up=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_e=default(UnityEngine.Vector3);
            _v_e=LuaStatic.ReadVector3FromLua(L,3);
            up=_v_e;
            obj.SetLookRotation(view,up);
            Funcs.ModifyValue(L,1,obj);
            return 0;
        }
        
        private static lua_CFunction fto;
        /// <summary>
        /// Pushes Unity's formatted text for the quaternion. The write-back that follows leaves
        /// slot 1 holding the same value, because ToString does not change it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ToString(IntPtr L) {
            UnityEngine.Quaternion obj=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            string o=obj.ToString();
            LuaDLL.lua_pushstring(L,o);
            Funcs.ModifyValue(L,1,obj);
            return 1;
        }
        
        private static lua_CFunction ftp;
        /// <summary>
        /// Static helpers like this take no self. A nil in a Quaternion slot becomes
        /// default(Quaternion), which is (0,0,0,0) and not identity, so passing nil is not the same
        /// as passing Quaternion.identity.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Angle(IntPtr L) {
            UnityEngine.Quaternion a=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                a=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                a=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion b=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,2)) {
                b=(UnityEngine.Quaternion)Funcs.GetObj(L,2);
            }
            else {
                b=default(UnityEngine.Quaternion);
            }
            float o=UnityEngine.Quaternion.Angle(a,b);
            LuaDLL.lua_pushnumber(L,o);
            return 1;
        }
        
        private static lua_CFunction ftq;
        /// <summary>
        /// Builds a rotation of angle degrees about the slot 2 axis and pushes it as a new wrapped
        /// Quaternion. For example, 90 degrees about the up vector (0,1,0) gives about (0, 0.707,
        /// 0, 0.707).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AngleAxis(IntPtr L) {
            float angle=0;
            angle=(float)LuaDLL.lua_tonumber(L,1);
            UnityEngine.Vector3 axis=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_b=default(UnityEngine.Vector3);
            _v_b=LuaStatic.ReadVector3FromLua(L,2);
            axis=_v_b;
            UnityEngine.Quaternion o=UnityEngine.Quaternion.AngleAxis(angle,axis);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftr;
        /// <summary>
        /// Pushes the four-component dot product. With nil in either slot the zero quaternion is
        /// used, so the result is 0 for any finite quaternion in the other slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Dot(IntPtr L) {
            UnityEngine.Quaternion a=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                a=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                a=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion b=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,2)) {
                b=(UnityEngine.Quaternion)Funcs.GetObj(L,2);
            }
            else {
                b=default(UnityEngine.Quaternion);
            }
            float o=UnityEngine.Quaternion.Dot(a,b);
            LuaDLL.lua_pushnumber(L,o);
            return 1;
        }
        
        private static lua_CFunction fts;
        /// <summary>
        /// Reads one Vector3 of degrees from slot 1. This binding offers no three-number form, so
        /// x, y and z must arrive packed as a vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Euler(IntPtr L) {
            UnityEngine.Vector3 euler=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_b=default(UnityEngine.Vector3);
            _v_b=LuaStatic.ReadVector3FromLua(L,1);
            euler=_v_b;
            UnityEngine.Quaternion o=UnityEngine.Quaternion.Euler(euler);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftt;
        /// <summary>
        /// Static counterpart of SetFromToRotation: both directions come from slots 1 and 2, and
        /// the result is pushed as a new wrapped Quaternion instead of modifying an argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int FromToRotation(IntPtr L) {
            UnityEngine.Vector3 fromDirection=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_b=default(UnityEngine.Vector3);
            _v_b=LuaStatic.ReadVector3FromLua(L,1);
            fromDirection=_v_b;
            UnityEngine.Vector3 toDirection=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_c=default(UnityEngine.Vector3);
            _v_c=LuaStatic.ReadVector3FromLua(L,2);
            toDirection=_v_c;
            UnityEngine.Quaternion o=UnityEngine.Quaternion.FromToRotation(fromDirection,toDirection);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftu;
        /// <summary>
        /// For a unit quaternion the inverse is its conjugate. For example, (0, 0.707, 0, 0.707)
        /// gives (0, -0.707, 0, 0.707).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Inverse(IntPtr L) {
            UnityEngine.Quaternion rotation=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                rotation=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                rotation=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion o=UnityEngine.Quaternion.Inverse(rotation);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftv;
        /// <summary>
        /// Unity clamps t to the range 0 to 1 and normalises the result. So t=1.5 behaves like t=1
        /// and returns b in normalised form.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Lerp(IntPtr L) {
            UnityEngine.Quaternion a=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                a=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                a=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion b=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,2)) {
                b=(UnityEngine.Quaternion)Funcs.GetObj(L,2);
            }
            else {
                b=default(UnityEngine.Quaternion);
            }
            float t=0;
            t=(float)LuaDLL.lua_tonumber(L,3);
            UnityEngine.Quaternion o=UnityEngine.Quaternion.Lerp(a,b,t);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftw;
        /// <summary>
        /// Builds the rotation whose forward axis points along the slot 1 vector, using Vector3.up
        /// as up. LookRotationEx below takes the up vector from slot 2 instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LookRotation(IntPtr L) {
            UnityEngine.Vector3 view=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_b=default(UnityEngine.Vector3);
            _v_b=LuaStatic.ReadVector3FromLua(L,1);
            view=_v_b;
            UnityEngine.Quaternion o=UnityEngine.Quaternion.LookRotation(view);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftx;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LookRotationEx(IntPtr L) {
            UnityEngine.Vector3 view=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_b=default(UnityEngine.Vector3);
            _v_b=LuaStatic.ReadVector3FromLua(L,1);
            view=_v_b;
            UnityEngine.Vector3 up=default(UnityEngine.Vector3);
            UnityEngine.Vector3 _v_c=default(UnityEngine.Vector3);
            _v_c=LuaStatic.ReadVector3FromLua(L,2);
            up=_v_c;
            UnityEngine.Quaternion o=UnityEngine.Quaternion.LookRotation(view,up);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction fty;
        /// <summary>
        /// Turns from toward to by at most maxDegreesDelta degrees without passing to. Starting at
        /// identity and aiming at a 90 degree turn with a step of 30, the result is a 30 degree
        /// turn about the same axis.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RotateTowards(IntPtr L) {
            UnityEngine.Quaternion from=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                from=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                from=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion to=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,2)) {
                to=(UnityEngine.Quaternion)Funcs.GetObj(L,2);
            }
            else {
                to=default(UnityEngine.Quaternion);
            }
            float maxDegreesDelta=0;
            maxDegreesDelta=(float)LuaDLL.lua_tonumber(L,3);
            UnityEngine.Quaternion o=UnityEngine.Quaternion.RotateTowards(from,to,maxDegreesDelta);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction ftz;
        /// <summary>
        /// Spherical interpolation with t clamped to 0..1. Halfway between identity and a 90 degree
        /// turn about an axis, it gives a 45 degree turn about that axis.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Slerp(IntPtr L) {
            UnityEngine.Quaternion a=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,1)) {
                a=(UnityEngine.Quaternion)Funcs.GetObj(L,1);
            }
            else {
                a=default(UnityEngine.Quaternion);
            }
            UnityEngine.Quaternion b=default(UnityEngine.Quaternion);
            if(!LuaDLL.lua_isnil(L,2)) {
                b=(UnityEngine.Quaternion)Funcs.GetObj(L,2);
            }
            else {
                b=default(UnityEngine.Quaternion);
            }
            float t=0;
            t=(float)LuaDLL.lua_tonumber(L,3);
            UnityEngine.Quaternion o=UnityEngine.Quaternion.Slerp(a,b,t);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        
        private static lua_CFunction fua;
        /// <summary>
        /// Constructor binding: slots 1 to 4 become x, y, z and w as given, with no normalisation.
        /// Calling it with no arguments yields the zero quaternion (0,0,0,0).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Quaternion(IntPtr L) {
            float x=0;
            x=(float)LuaDLL.lua_tonumber(L,1);
            float y=0;
            y=(float)LuaDLL.lua_tonumber(L,2);
            float z=0;
            z=(float)LuaDLL.lua_tonumber(L,3);
            float w=0;
            w=(float)LuaDLL.lua_tonumber(L,4);
            UnityEngine.Quaternion o=new UnityEngine.Quaternion(x,y,z,w);
            LuaStatic.AddGameObject2Lua(L,(object)o);
            return 1;
        }
        /// <summary>
        /// Runs one setup phase per call, and any other initializeType value does nothing.
        /// SetMtLink looks up the class table by the same type that Register hands to
        /// LuaStatic.RegisterClassTable.
        /// </summary>
        public static void Initialize(IntPtr L,LuaInitializeType initializeType) {
            switch(initializeType){
                case LuaInitializeType.LUA_REGISTER:{
                    Register(L);
                    break;
                }
                case LuaInitializeType.LUA_SET_MTLINK:{
                    SetMtLink(L);
                    break;
                }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:{
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Quaternion));
                    break;
                }
                default:{
                    break;
                }
            }
        }
        /// <summary>
        /// Builds a fresh table that maps each Lua-visible name to its callback. These keys are the
        /// names Lua code calls, including the Ex suffixes used for the second overloads.
        /// </summary>
        public static void Register(IntPtr L) {
            // Each lua_setfield(L,-2,...) pops the function just pushed and stores it in the table
            // below it. The table therefore stays on top between each push and store pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L,fsz==null ? (fsz=new lua_CFunction(get_identity)) : fsz);
            LuaDLL.lua_setfield(L,-2,"get_identity");
            LuaDLL.lua_pushcfunction(L,fta==null ? (fta=new lua_CFunction(get_eulerAngles)) : fta);
            LuaDLL.lua_setfield(L,-2,"get_eulerAngles");
            LuaDLL.lua_pushcfunction(L,ftb==null ? (ftb=new lua_CFunction(set_eulerAngles)) : ftb);
            LuaDLL.lua_setfield(L,-2,"set_eulerAngles");
            LuaDLL.lua_pushcfunction(L,ftc==null ? (ftc=new lua_CFunction(get_x)) : ftc);
            LuaDLL.lua_setfield(L,-2,"get_x");
            LuaDLL.lua_pushcfunction(L,ftd==null ? (ftd=new lua_CFunction(set_x)) : ftd);
            LuaDLL.lua_setfield(L,-2,"set_x");
            LuaDLL.lua_pushcfunction(L,fte==null ? (fte=new lua_CFunction(get_y)) : fte);
            LuaDLL.lua_setfield(L,-2,"get_y");
            LuaDLL.lua_pushcfunction(L,ftf==null ? (ftf=new lua_CFunction(set_y)) : ftf);
            LuaDLL.lua_setfield(L,-2,"set_y");
            LuaDLL.lua_pushcfunction(L,ftg==null ? (ftg=new lua_CFunction(get_z)) : ftg);
            LuaDLL.lua_setfield(L,-2,"get_z");
            LuaDLL.lua_pushcfunction(L,fth==null ? (fth=new lua_CFunction(set_z)) : fth);
            LuaDLL.lua_setfield(L,-2,"set_z");
            LuaDLL.lua_pushcfunction(L,fti==null ? (fti=new lua_CFunction(get_w)) : fti);
            LuaDLL.lua_setfield(L,-2,"get_w");
            LuaDLL.lua_pushcfunction(L,ftj==null ? (ftj=new lua_CFunction(set_w)) : ftj);
            LuaDLL.lua_setfield(L,-2,"set_w");
            LuaDLL.lua_pushcfunction(L,ftk==null ? (ftk=new lua_CFunction(Set)) : ftk);
            LuaDLL.lua_setfield(L,-2,"Set");
            LuaDLL.lua_pushcfunction(L,ftl==null ? (ftl=new lua_CFunction(SetFromToRotation)) : ftl);
            LuaDLL.lua_setfield(L,-2,"SetFromToRotation");
            LuaDLL.lua_pushcfunction(L,ftm==null ? (ftm=new lua_CFunction(SetLookRotation)) : ftm);
            LuaDLL.lua_setfield(L,-2,"SetLookRotation");
            LuaDLL.lua_pushcfunction(L,ftn==null ? (ftn=new lua_CFunction(SetLookRotationEx)) : ftn);
            LuaDLL.lua_setfield(L,-2,"SetLookRotationEx");
            LuaDLL.lua_pushcfunction(L,fto==null ? (fto=new lua_CFunction(ToString)) : fto);
            LuaDLL.lua_setfield(L,-2,"ToString");
            LuaDLL.lua_pushcfunction(L,ftp==null ? (ftp=new lua_CFunction(Angle)) : ftp);
            LuaDLL.lua_setfield(L,-2,"Angle");
            LuaDLL.lua_pushcfunction(L,ftq==null ? (ftq=new lua_CFunction(AngleAxis)) : ftq);
            LuaDLL.lua_setfield(L,-2,"AngleAxis");
            LuaDLL.lua_pushcfunction(L,ftr==null ? (ftr=new lua_CFunction(Dot)) : ftr);
            LuaDLL.lua_setfield(L,-2,"Dot");
            LuaDLL.lua_pushcfunction(L,fts==null ? (fts=new lua_CFunction(Euler)) : fts);
            LuaDLL.lua_setfield(L,-2,"Euler");
            LuaDLL.lua_pushcfunction(L,ftt==null ? (ftt=new lua_CFunction(FromToRotation)) : ftt);
            LuaDLL.lua_setfield(L,-2,"FromToRotation");
            LuaDLL.lua_pushcfunction(L,ftu==null ? (ftu=new lua_CFunction(Inverse)) : ftu);
            LuaDLL.lua_setfield(L,-2,"Inverse");
            LuaDLL.lua_pushcfunction(L,ftv==null ? (ftv=new lua_CFunction(Lerp)) : ftv);
            LuaDLL.lua_setfield(L,-2,"Lerp");
            LuaDLL.lua_pushcfunction(L,ftw==null ? (ftw=new lua_CFunction(LookRotation)) : ftw);
            LuaDLL.lua_setfield(L,-2,"LookRotation");
            LuaDLL.lua_pushcfunction(L,ftx==null ? (ftx=new lua_CFunction(LookRotationEx)) : ftx);
            LuaDLL.lua_setfield(L,-2,"LookRotationEx");
            LuaDLL.lua_pushcfunction(L,fty==null ? (fty=new lua_CFunction(RotateTowards)) : fty);
            LuaDLL.lua_setfield(L,-2,"RotateTowards");
            LuaDLL.lua_pushcfunction(L,ftz==null ? (ftz=new lua_CFunction(Slerp)) : ftz);
            LuaDLL.lua_setfield(L,-2,"Slerp");
            LuaDLL.lua_pushcfunction(L,fua==null ? (fua=new lua_CFunction(Quaternion)) : fua);
            LuaDLL.lua_setfield(L,-2,"Quaternion");
            // unbind maps to LuaStatic.dummyFunction, a shared callback, instead of one of this
            // class's own callbacks.
            LuaDLL.lua_pushcfunction(L,LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L,-2,"unbind");
            LuaStatic.RegisterClassTable(L,typeof(UnityEngine.Quaternion));
            // Pops the one table this method pushed.
            LuaDLL.lua_pop(L,1);
        }
        /// <summary>
        /// Builds a metatable carrying the type name, the __mul operator and the __gc hook, then
        /// registers it in package.loaded and with LuaStatic. It also links the class table to the
        /// class metatable when one exists. The stack positions in the steps below are traced from
        /// the class table at the bottom.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L,typeof(UnityEngine.Quaternion));
            // When GetClassMetatable returns true, lua_setmetatable pops the table on top and
            // makes it the class table's metatable. This leaves the class table on top again.
            if(LuaStatic.GetClassMetatable(L,typeof(UnityEngine.Quaternion))) {
                LuaDLL.lua_setmetatable(L,-2);
            }
            // New metatable; the stack is now the class table, then the metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L,"Quaternion");
            LuaDLL.lua_setfield(L,-2,"name");
            LuaDLL.lua_pushcfunction(L,fub==null ? (fub=new lua_CFunction(Quaternion_mul)) : fub);
            LuaDLL.lua_setfield(L,-2,"__mul");
            // __gc goes to LuaStatic.GameObjectGC, so collection of a wrapped Quaternion is
            // handled there.
            LuaDLL.lua_pushcfunction(L,LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L,-2,"__gc");
            // Pushes a third table and then the createcstable function. Each pushvalue(-4) copies
            // the next of the class table, metatable and third table in turn, because every push
            // shifts the relative index by one.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L,"createcstable");
            LuaDLL.lua_pushvalue(L,-4);
            LuaDLL.lua_pushvalue(L,-4);
            LuaDLL.lua_pushvalue(L,-4);
            // Runs with three arguments and no results. The call pops the function and its
            // arguments, leaving the class table, metatable and third table.
            LuaDLL.lua_pcall(L,3,0,0);
            // The third table becomes the metatable of the metatable, leaving two entries on the
            // stack.
            LuaDLL.lua_setmetatable(L,-2);
            LuaDLL.lua_getglobal(L,"package");
            LuaDLL.lua_getfield(L,-1,"loaded");
            // Storing the metatable in package.loaded under the full name makes
            // require("UnityEngine.Quaternion") return it without loading anything.
            LuaDLL.lua_pushvalue(L,-3);
            LuaDLL.lua_setfield(L,-2,"UnityEngine.Quaternion");
            // The short global Quaternion is set only when the mapper accepts the short name.
            // Otherwise the table here is reachable only through package.loaded.
            if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Quaternion")) {
                LuaDLL.lua_pushvalue(L,-3);
                LuaDLL.lua_setglobal(L,"Quaternion");
            }
            // The stack now holds the class table, metatable, package, loaded and this copy of the
            // metatable. The final pop of 5 removes exactly these.
            LuaDLL.lua_pushvalue(L,-3);
            LuaStatic.RegisterUserdataMetatable(L,typeof(UnityEngine.Quaternion));
            LuaDLL.lua_pop(L,5);
        }
        
        private static lua_CFunction fub;
        private static lua_CFunction fuc;
        private static lua_CFunction fud;
        /// <summary>
        /// The __mul metamethod. Slot 1 must be a userdata whose address is a key in objs, and slot
        /// 2 decides the product. A userdata Quaternion gives the composed rotation as a new
        /// wrapped Quaternion. A table is read as a Vector3 and returned rotated as a table.
        /// Quaternion multiplication is not commutative, so a*b and b*a generally differ.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Quaternion_mul(IntPtr L) {
            string info="";
            try {
                // The userdata address itself, converted by ToInt64, is the dictionary key.
                IntPtr self1=LuaDLL.lua_touserdata(L,1);
                UnityEngine.Quaternion q;
                q=default(UnityEngine.Quaternion);
                object op1;
                if(objs.TryGetValue(self1.ToInt64(),out op1)) {
                    q=(UnityEngine.Quaternion)op1;
                }
                else {
                    // Reports through LuaStatic.traceback and raises a Lua error when slot 1 is
                    // not a known object.
                    LuaStatic.traceback(L,"Quaternion_mul #1 must be Quaternion");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                if(LuaDLL.lua_isuserdata(L,2)) {
                    IntPtr self2=LuaDLL.lua_touserdata(L,2);
                    UnityEngine.Quaternion v;
                    v=default(UnityEngine.Quaternion);
                    object op2;
                    if(objs.TryGetValue(self2.ToInt64(),out op2)) {
                        v=(UnityEngine.Quaternion)op2;
                        UnityEngine.Quaternion r=q*v;
                        LuaStatic.AddGameObject2Lua(L,r);
                    }
                    else {
                        LuaStatic.traceback(L,"Quaternion_mul #2 must be Quaternion or table");
                        LuaDLL.lua_error(L);
                    }
                    return 1;
                }
                else if(LuaDLL.lua_istable(L,2)) {
                    // Rotating a vector: a 90 degree turn about (0,1,0) applied to (0,0,1) gives
                    // (1,0,0).
                    UnityEngine.Vector3 v;
                    v=LuaStatic.ReadVector3FromLua(L,2);
                    UnityEngine.Vector3 r=q*v;
                    LuaStatic.WriteVector3ToLua(L,r);
                    return 1;
                }
                else {
                    LuaStatic.traceback(L,"Quaternion_mul #2 must be Quaternion or table");
                    LuaDLL.lua_error(L);
                }
                return 1;
            }
            catch(Exception e) {
                // Any managed exception is captured as text here and raised below as a Lua error
                // instead of escaping into native code. One example is an InvalidCastException
                // when the stored object is not a Quaternion.
                info=e.ToString();
            }
            LuaStatic.traceback(L,info);
            LuaDLL.lua_error(L);
            return 1;
        }
    }
}
