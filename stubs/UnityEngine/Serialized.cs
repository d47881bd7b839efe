// Stand-in for the engine's serialization: a saved value, as a line of text, set into the member
// of an object that a path names, the way the editor restores what it saved.
//
// A path is a member, then members of that member: "m_hangPoints[0].offset". A script's members
// are its serialized fields (public or [SerializeField]; not [NonSerialized], readonly or
// delegates, as Object.CopyFields copies them); an engine class's are its public settable
// properties ("size" of a BoxCollider, "sharedMesh" of a MeshFilter). An index grows an array
// or list to hold it; a [Serializable] class or struct on the way is made when it is missing.
//
// A value is written as the editor shows it:
//   numbers and strings as they are, booleans "true"/"false", enums by name;
//   Vector2/3/4 and Quaternion (x y z w) as numbers apart, Color "r g b a", Rect "x y width height";
//   a whole array or list as its items between commas: "0 0 0, 1 0 0" or "&Hand, &Foot";
//   "null" for no object; "&path" for an object of the same prefab or scene (its component of the
//   member's type, when the member is a component); "$name" for an asset of the same bundle or a
//   bundle loaded before; a Shader by its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serialized
    {
        // Finds the object a reference names ("&path" or "$name") as the type asked for, or null.
        internal delegate object Resolver(string reference, Type type);

        internal static void Set(object target, string path, string text, Resolver resolve)
        {
            SetPath(target, target.GetType(), path.Split('.'), 0, text, resolve);
        }

        // The object or the component of type on go (null for none).
        internal static object Pick(GameObject go, Type type)
        {
            if (go == null || type.IsAssignableFrom(typeof(GameObject)))
                return go;
            return go.GetComponent(type);
        }

        // Whether the engine serializes a script's field: public or [SerializeField], and not
        // [NonSerialized], readonly or a delegate.
        internal static bool IsSerialized(FieldInfo field)
        {
            return !field.IsNotSerialized && !field.IsInitOnly && !typeof(Delegate).IsAssignableFrom(field.FieldType)
                && (field.IsPublic || field.IsDefined(typeof(SerializeField), false));
        }

        // A new [Serializable] class or struct, as the engine makes one: by its parameterless
        // constructor, or with its fields cleared where it has none.
        internal static object New(Type type)
        {
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(type, true);
            return System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
        }

        static object SetPath(object target, Type type, string[] path, int at, string text, Resolver resolve)
        {
            if (at == path.Length)
                return Read(text, type, resolve);
            if (target == null)
                target = New(type);
            string name = path[at];
            int index = -1;
            int open = name.IndexOf('[');
            if (open >= 0)
            {
                index = int.Parse(name.Substring(open + 1, name.Length - open - 2), CultureInfo.InvariantCulture);
                name = name.Substring(0, open);
            }
            Type memberType;
            MemberInfo member = Member(type, name, out memberType);
            object value = member is FieldInfo ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target, null);
            if (index < 0)
                value = SetPath(value, memberType, path, at + 1, text, resolve);
            else if (memberType.IsArray)
            {
                var array = (Array)value ?? Array.CreateInstance(memberType.GetElementType(), 0);
                if (array.Length <= index)
                {
                    var grown = Array.CreateInstance(memberType.GetElementType(), index + 1);
                    Array.Copy(array, grown, array.Length);
                    array = grown;
                }
                array.SetValue(SetPath(array.GetValue(index), memberType.GetElementType(), path, at + 1, text, resolve), index);
                value = array;
            }
            else
            {
                Type item = memberType.GetGenericArguments()[0];
                var list = (IList)value ?? (IList)Activator.CreateInstance(memberType);
                while (list.Count <= index)
                    list.Add(item.IsValueType ? Activator.CreateInstance(item) : null);
                list[index] = SetPath(list[index], item, path, at + 1, text, resolve);
                value = list;
            }
            if (member is FieldInfo)
                ((FieldInfo)member).SetValue(target, value);
            else
                ((PropertyInfo)member).SetValue(target, value, null);
            return target;
        }

        static MemberInfo Member(Type type, string name, out Type memberType)
        {
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null && !engine && IsSerialized(field))
                {
                    memberType = field.FieldType;
                    return field;
                }
                PropertyInfo property = engine ? t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) : null;
                if (property != null && property.GetSetMethod() != null)
                {
                    memberType = property.PropertyType;
                    return property;
                }
            }
            throw new ArgumentException(type.Name + " has no serialized member " + name);
        }

        // A value of type from its text.
        internal static object Read(string text, Type type, Resolver resolve)
        {
            text = text.Trim();
            if (type == typeof(string))
                return text;
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (text == "null")
                    return null;
                if (type == typeof(Shader) && text[0] != '$')
                    return new Shader { name = text };
                object found = resolve(text, type);
                if (found == null)
                    throw new ArgumentException("no " + type.Name + " " + text);
                return found;
            }
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                string[] texts = text.Length == 0 ? new string[0] : text.Split(',');
                var array = Array.CreateInstance(item, texts.Length);
                for (int i = 0; i < texts.Length; ++i)
                    array.SetValue(Read(texts[i], item, resolve), i);
                return type.IsArray ? array : Activator.CreateInstance(type, array);
            }
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type.IsPrimitive)
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            float[] n = Array.ConvertAll(text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, CultureInfo.InvariantCulture));
            if (type == typeof(Vector2))
                return new Vector2(n[0], n[1]);
            if (type == typeof(Vector3))
                return new Vector3(n[0], n[1], n[2]);
            if (type == typeof(Vector4))
                return new Vector4(n[0], n[1], n[2], n[3]);
            if (type == typeof(Quaternion))
                return new Quaternion(n[0], n[1], n[2], n[3]);
            if (type == typeof(Color))
                return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f);
            if (type == typeof(Rect))
                return new Rect(n[0], n[1], n[2], n[3]);
            throw new ArgumentException("no text form for a " + type.Name);
        }
    }
}
