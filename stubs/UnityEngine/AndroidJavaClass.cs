// Stand-in for UnityEngine.AndroidJavaClass/AndroidJavaObject: the player does not run on Android, so
// no Java class answers; calls answer as an empty device would, with default values.
namespace UnityEngine
{
    public partial class AndroidJavaClass
    {
        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        // A static field: an object field gives an empty object, any other its default value.
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (typeof(FieldType) == typeof(AndroidJavaObject))
            {
                return (FieldType)(object)new AndroidJavaObject();
            }
            return default(FieldType);
        }
    }

    public partial class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }
    }
}
