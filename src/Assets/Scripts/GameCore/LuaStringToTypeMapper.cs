using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class LuaStringToTypeMapper
{
    LuaStringToTypeMapper()
    {
        nameToClassDict = new Dictionary<string, Type>();
        shortNameDict = new Dictionary<string, List<string>>();
    }

    static LuaStringToTypeMapper m_Instance;
    public static LuaStringToTypeMapper Instance
    {
        get
        {

            if (m_Instance == null)
            {
                m_Instance = new LuaStringToTypeMapper();
            }
            return m_Instance;
        }
    }

    // Full Name --> Type
    Dictionary<string, Type> nameToClassDict;
    // Short Name --> Full Name List
    Dictionary<string, List<string>> shortNameDict;

    /// <summary>
    /// Get Class Type by Type
    /// can be full name or short name
    /// </summary>
    public Type GetTypeByName(string name)
    {
        if (nameToClassDict.ContainsKey(name))
        {
            return nameToClassDict[name];
        }
        if (shortNameDict.ContainsKey(name))
        {
            List<string> fullNameList = shortNameDict[name];
            if (fullNameList.Count > 1)
            {
                Debug.LogError("LuaStringToTypeMapper::GetTypeByName\nThe class name is duplicated in different namespaces!\nIncluding:\n" + string.Join("\n", fullNameList.ToArray()));
            }
            else
            {
                string fullName = shortNameDict[name][0];
                return nameToClassDict[fullName];
            }
        }
        return null;
    }

    /// <summary>
    /// Can Use the Short Name to Find the Class Type?
    /// </summary>
    public bool IsValidTypeShortName(string name)
    {
        if (shortNameDict.ContainsKey(name))
        {
            List<string> fullNameList = shortNameDict[name];
            return fullNameList.Count == 1;
        }
        return false;
    }

    /// <summary>
    /// Require by the Class Type
    /// is mostly the same with GetTypeByName
    /// in addition, it once the type is null, just logError
    /// </summary>
    public Type RequireTypeByName(string name)
    {
        Type type = GetTypeByName(name);
        if (type == null)
        {
            Debug.LogError("LuaStringToTypeMapper::RequireTypeByName\nThe class name " + name + " is not found!");
            return null;
        }
        return type;
    }

    /// <summary>
    /// Mostly Not Used in Lua
    /// but have to be used in C#
    /// </summary>
    /// <param name="className">class name, can be the full name or the short name</param>
    /// <returns>all the matched full class name</returns>
    public List<string> GetClassFullNameList(string className)
    {
        string key = className;
        int lastIndex = className.LastIndexOf('.');
        if (lastIndex > 0)
        {
            key = className.Substring(lastIndex + 1);
        }
        if (shortNameDict.ContainsKey(key))
        {
            return shortNameDict[key];
        }
        return null;
    }

    public void AddClassType(Type type)
    {
        List<string> fullNameList = new List<string>();
        if (shortNameDict.ContainsKey(type.Name))
        {
            fullNameList = shortNameDict[type.Name];
        }

        fullNameList.Add(type.FullName);
        shortNameDict[type.Name] = fullNameList;

        nameToClassDict[type.FullName] = type;
    }

    public void Clear()
    {

        nameToClassDict.Clear();
        shortNameDict.Clear();

    }
}
