using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LuaGenerated;
using LuaInterface;
using UnityEngine;
using Xunit;

public class RegistryTests
{
    [Fact]
    public void EnumTableValueIsReadableFromLua()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("key = KeyCode.Escape"), lua.Log);

            Assert.Equal(KeyCode.Escape, (KeyCode)int.Parse(lua.Global("key")));
        }
    }

    // The binding classes the built registry initialises, read from the calls of its compiled
    // InitializeForType: each is "ldarg.0 [ldarg.1] call X" and the method ends with ret.
    static List<Type> RegisteredBindings()
    {
        MethodInfo method = typeof(Lua_Register).GetMethod("InitializeForType");
        byte[] il = method.GetMethodBody().GetILAsByteArray();
        var bindings = new List<Type>();
        int i = 0;
        while (il[i] != 0x2A)
        {
            byte op = il[i++];
            if (op == 0x28)
            {
                MethodBase callee = method.Module.ResolveMethod(BitConverter.ToInt32(il, i));
                i += 4;
                if (callee.Name == "Initialize")
                    bindings.Add(callee.DeclaringType);
            }
            else
            {
                Assert.True(op == 0x00 || op == 0x02 || op == 0x03, "unexpected IL op " + op);
            }
        }
        return bindings;
    }

    [Fact]
    public void EveryRegisteredBindingHasItsTableInLua()
    {
        using (var lua = new LuaStart())
        {
            List<Type> bindings = RegisteredBindings();
            Assert.Contains(typeof(LuaGenerated.LuaUnityEngine.LuaTime), bindings);

            // The type each binding wraps: the one its name pass adds to an empty mapper.
            var wrapped = new Dictionary<Type, Type>();
            foreach (Type binding in bindings.Distinct())
            {
                LuaStringToTypeMapper.Instance.Clear();
                binding.GetMethod("Initialize").Invoke(null, new object[] { lua.L, LuaInitializeType.LUA_ADD_TYPE_NAME });
                string shortName = binding.Name.Substring("Lua".Length);
                List<string> added = LuaStringToTypeMapper.Instance.GetClassFullNameList(shortName);
                Assert.True(added != null && added.Count == 1, binding.FullName + " adds no type " + shortName);
                wrapped[binding] = LuaStringToTypeMapper.Instance.GetTypeByName(added[0]);
            }
            var sameName = wrapped.Values.GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.Count());

            Assert.True(wLua.L.DoString(@"
function reachable(key, name, global)
    local t = package.loaded[key]
    if type(t) ~= 'table' or rawget(t, 'name') ~= name then
        return 'not in package.loaded'
    end
    if global and rawget(_G, name) ~= t then
        return 'no global'
    end
    return 'yes'
end"), lua.Log);
            var missing = new List<string>();
            foreach (var pair in wrapped)
            {
                string key = pair.Value.FullName.Replace('+', '.');
                bool global = sameName[pair.Value.Name] == 1;
                wLua.L.DoString(string.Format("reached = reachable('{0}', '{1}', {2})", key, pair.Value.Name, global ? "true" : "false"));
                if (lua.Global("reached") != "yes")
                    missing.Add(pair.Key.FullName + ": " + key + " " + lua.Global("reached"));
            }

            Assert.Empty(missing);
        }
    }
}
