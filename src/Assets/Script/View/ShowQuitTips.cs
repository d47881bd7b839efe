/*
 * Passes Escape key presses and releases to a global Lua function. Also exposes a native call that
 * shows a quit prompt.
 */
using UnityEngine;
using LuaInterface;
using System.Runtime.InteropServices;

public class ShowQuitTips : MonoBehaviour {
    private const string DLL_NAME = "AzureMobile";

    [DllImport(DLL_NAME, EntryPoint = "showQuitTips")]
    public static extern void showQuitTips();

    void Start() {
    
    }

    void Update() {
        if (Input.GetKeyUp(KeyCode.Escape)) {
            DoReturnFunction(false);
        } else if (Input.GetKeyDown(KeyCode.Escape)) {
            DoReturnFunction(true);
        }
    }

    /// <summary>
    /// Pushes true for a key press and false for a release as the single argument to
    /// OnReturnFunction.
    /// </summary>
    void DoReturnFunction(bool bDown) {
        LuaDLL.lua_getglobal(wLua.L.L, "OnReturnFunction");
        LuaDLL.lua_pushboolean(wLua.L.L, bDown);
        wLua.L.Call(1);
    }
    
    public void ShowQuitHint() {
        showQuitTips();
    }
}
