namespace LuaGenerated
{
    public enum LuaInitializeType
    {
        LUA_REGISTER, //register delegate method or observer method
        LUA_SET_MTLINK, //set the metatable link from Sub To Super Class
        LUA_ADD_TYPE_NAME, //Add All the type names
    }
}
