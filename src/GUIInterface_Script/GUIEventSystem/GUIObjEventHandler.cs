/*
 * Routes UI events raised on this GameObject to Lua functions registered by event name. Each Lua
 * function is anchored in the Lua registry by an integer reference, and the references are kept in
 * one list per event, found through the static name table. AddHandler takes the function from the
 * top of the Lua stack, and the first registration for an event subscribes the matching C# handler
 * on a UIEventListener or GUIKeyInputDeliver component. When the event fires, that handler pushes
 * its arguments, every live reference is called with copies of them, and the arguments are popped.
 * RemoveHandler only marks entries, which the next dispatch compacts; OnDestroy releases every
 * reference and unsubscribes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaInterface;
// ReSharper disable InconsistentNaming

internal class GUIObjEventHandler : MonoBehaviour
{
    #region static private method

    /// <summary>
    /// The position of a name here is its slot in m_callbackListList. Only names listed here are
    /// accepted by AddHandler. Each one must be spelled the same as its case in
    /// AttachEventHandlers(string) and as the eventName string in its handler, or registrations and
    /// dispatch will use different lists.
    /// </summary>
    private static string[] s_eventNames = new string[]
    {
        "onSubmit",// UIButton
        "onClick", "onDoubleClick", "onHover", "onPress", "onPressUp", "onSelect",
        "onScroll", "onDragStart", "onDrag", "onDragOver", "onDragOut", "onDragEnd",
        "onDrop", "onKey", "onTooltip", "onLongPress",
        "onInputSubmit", "onInputChange", // UIInput
        "onToggleChange", // UIToggle
        "onProgressBarScroll", // UIProgressBar
        "onPopupListSelect", //UIPopupList
        "onSpringPanelFinish", // SpringPanel
        "onTweenerFinish", // UITweener
        "onPlayTweenFinish" // UIPlayTween
    };

    /// <summary>
    /// Maps each event name to its index in s_eventNames; it is filled once by the static
    /// constructor and only read afterwards.
    /// </summary>
    static private Dictionary<string, int> s_eventNameToIndexMap = new Dictionary<string, int>();

    static GUIObjEventHandler()
    {
        for (int i = 0; i < s_eventNames.Length; ++i)
        {
            // All names in the table are distinct, so each one gets its own slot.
            s_eventNameToIndexMap[s_eventNames[i]] = i;
        }
    }

    #endregion

    #region Private

    /// <summary>
    /// Pseudo-index of the Lua registry, where callback functions are stored by luaL_ref and read
    /// back by lua_rawgeti.
    /// </summary>
    private const int LUA_REGISTRYINDEX = -10000;
    /// <summary>
    /// Marks a list entry whose reference has been released; dispatch skips such entries and then
    /// compacts the list.
    /// </summary>
    private const int LUA_NOREF = -2;

    /// <summary>
    /// Filled lazily by Listener. RemoveAllHandlers reads this field directly, so unsubscribing
    /// never creates a listener that was not there before.
    /// </summary>
    private UIEventListener uiEventListener;
    /// <summary>
    /// Filled lazily by Deliver and read directly by RemoveAllHandlers, for the same reason as
    /// uiEventListener.
    /// </summary>
    private GUIKeyInputDeliver kd;

    /// <summary>
    /// One slot per event name. A slot stays null until the first AddHandler for that event.
    /// RemoveAllHandlers(IntPtr) sets it back to null, so the next AddHandler treats the event as
    /// new and subscribes again.
    /// </summary>
    private List<int>[] m_callbackListList = new List<int>[s_eventNames.Length];

    #endregion

    #region mono methods

    /// <summary>
    /// Releases every registry reference when the component goes away, so the registry stops
    /// holding the Lua functions.
    /// </summary>
    void OnDestroy()
    {
        RemoveAllHandlers();
    }

    #endregion // mono methods

    #region member methods

    private UIEventListener Listener  {
        get
        {
            // Unity's bool conversion is false for a destroyed component as well as for null, so a
            // destroyed listener gets replaced.
            if (uiEventListener)
            {
                return uiEventListener;
            }
            else
            {
                // Caches whatever UIEventListener.Get returns for this GameObject.
                return (uiEventListener = UIEventListener.Get(gameObject));
            }
        }
    }

    private GUIKeyInputDeliver Deliver {
        get
        {
            // Reuses an existing component and adds a new one only when GetComponent finds none.
            if(kd != null)
            {
                return kd;
            }
            else
            {
                kd = gameObject.GetComponent<GUIKeyInputDeliver>();
                if(kd == null)
                {
                    kd = gameObject.AddComponent<GUIKeyInputDeliver>();
                }
                return kd;
            }
        }
    }


    /// <summary>
    /// Subscribes every listener event except onSubmit and onTooltip, plus every deliver event, in
    /// one pass. A null argument skips its group.
    /// </summary>
    private void AttachEventHandlers(UIEventListener uiEventListener, GUIKeyInputDeliver kd)
    {
		if(uiEventListener != null)
		{
			uiEventListener.onClick          += onClickHandler;
			uiEventListener.onDoubleClick    += onDoubleClickHandler;
			uiEventListener.onHover          += onHoverHandler;
			uiEventListener.onPress          += onPressHandler;
			uiEventListener.onPressUp        += onPressUpHandler;
			uiEventListener.onSelect         += onSelectHandler;
			uiEventListener.onScroll         += onScrollHandler;
			uiEventListener.onDragStart      += onDragStartHandler;
			uiEventListener.onDrag           += onDragHandler;
			uiEventListener.onDragOver       += onDragOverHandler;
       	 	uiEventListener.onDragOut        += onDragOutHandler;
        	uiEventListener.onDragEnd        += onDragEndHandler;
        	uiEventListener.onDrop           += onDropHandler;
        	uiEventListener.onKey            += onKeyHandler;
        	uiEventListener.onLongPress      += onLongPressHandler;
		}
	
		if(kd != null)
		{
			kd.OnSubmitHandle     		+= onInputSubmitHandler;
			kd.OnChangeHandle     		+= onInputChangeHandler;
			kd.OnToggleHandle     		+= onToggleChangeHandler;
			kd.OnToggleExHandle			+= onToggleExChangeHandler;
			kd.OnProgressBarHandle      += onProgressBarScrollHandler;
            kd.OnPopupListHandle        += onPopupListSelectHandler;
            kd.OnSpringPanelHandle      += onSpringPanelFinishHandler;
            kd.OnTweenerHandle          += onTweenerFinishHandler;
            kd.OnPlayTweenHandle        += onPlayTweenFinishHandler;
		}
    }

    void DettachEventHandlers(string eventName)
    {
    }

    void AttachEventHandlers(string eventName)
    {
        // Subscribes only the C# handler for the named event. Reading Listener or Deliver creates
        // that component on first use. Names without a case do nothing.
        switch(eventName)
        {
            case "onClick":
                Listener.onClick            += onClickHandler;
                break;
            case "onSubmit":
                Listener.onSubmit           += onSubmitHandler;
                break;
            case "onDoubleClick":
                Listener.onDoubleClick      += onDoubleClickHandler;
                break;
            case "onHover":
                Listener.onHover            += onHoverHandler;
                break;
            case "onPress":
                Listener.onPress            += onPressHandler;
                break;
            case "onPressUp":
                Listener.onPressUp          += onPressUpHandler;
                break;
            case "onSelect":
                Listener.onSelect           += onSelectHandler;
                break;
            case "onScroll":
                Listener.onScroll           += onScrollHandler;
                break;
            case "onDragStart":
                Listener.onDragStart        += onDragStartHandler;
                break;
            case "onDrag":
                Listener.onDrag             += onDragHandler;
                break;
            case "onDragOver":
                Listener.onDragOver         += onDragOverHandler;
                break;
            case "onDragOut":
                Listener.onDragOut          += onDragOutHandler;
                break;
            case "onDragEnd":
                Listener.onDragEnd          += onDragEndHandler;
                break;
            case "onDrop":
                Listener.onDrop             += onDropHandler;
                break;
            case "onKey":
                Listener.onKey              += onKeyHandler;
                break;
            case "onLongPress":
                Listener.onLongPress        += onLongPressHandler;
                break;
            case "onTooltip":
                Listener.onTooltip          += onTooltipHandler;
                break;
            case "onInputSubmit":
                Deliver.OnSubmitHandle      += onInputSubmitHandler;
                break;
            case "onInputChange":
                Deliver.OnChangeHandle      += onInputChangeHandler;
                break;
            case "onToggleChange":
                // Both toggle kinds feed the same onToggleChange list, so one Lua registration
                // hears either component.
                Deliver.OnToggleHandle      += onToggleChangeHandler;
                Deliver.OnToggleExHandle    += onToggleExChangeHandler;
                break;
            case "onProgressBarScroll":
                Deliver.OnProgressBarHandle += onProgressBarScrollHandler;
                break;
            case "onPopupListSelect":
                Deliver.OnPopupListHandle  += onPopupListSelectHandler;
                break;
            case "onSpringPanelFinish":
                Deliver.OnSpringPanelHandle += onSpringPanelFinishHandler;
                break;
            case "onTweenerFinish":
                Deliver.OnTweenerHandle     += onTweenerFinishHandler;
                break;
            case "onPlayTweenFinish":
                Deliver.OnPlayTweenHandle   += onPlayTweenFinishHandler;
                break;
        }
    }

    /// <summary>
    /// Precondition: the Lua function is on top of the wLua stack. The function is always consumed,
    /// either by luaL_ref or by the pop on an unknown name. Registering the same function twice
    /// creates two references, so it runs twice per event.
    /// </summary>
    public void AddHandler(string eventName)
    {
        IntPtr L = wLua.L.L;

        // This must be read before requireCallbackList creates the list. In the other order the
        // list would always exist and the C# handler would never be subscribed.
        bool isNew = getCallbackList(eventName) == null;
        var callbackList = requireCallbackList(eventName);
        if (callbackList == null)
        {
            LuaInterface.LuaDLL.lua_pop(L, 1);
            Debug.LogWarning(string.Format("invalid event type: {0}", eventName));
            return;
        }
        if (isNew)
        {
            AttachEventHandlers(eventName);
        }
        // luaL_ref pops the top value and returns its registry key.
        int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LUA_REGISTRYINDEX);
        if (callbackRef != LUA_NOREF)
        {
            callbackList.Add(callbackRef);
        }
    }

    /// <summary>
    /// Entries marked LUA_NOREF by RemoveHandler still count here until the next dispatch of that
    /// event compacts them.
    /// </summary>
    public bool HasEvent(string eventName)
    {
        List<int> callbackList = getCallbackList(eventName);
        if(callbackList != null && callbackList.Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Precondition: the function to remove is on top of the stack. Only the first stored reference
    /// that is raw-equal to it is released. The argument is consumed whether or not a match is
    /// found. The C# subscription stays attached.
    /// </summary>
    public bool RemoveHandler(string eventName)
    {
        IntPtr L = wLua.L.L;
        var top = LuaInterface.LuaDLL.lua_gettop(L);
        var callbackList = getCallbackList(eventName);
        bool has = false;
        if (callbackList != null)
        {
            for(int i = 0;i<callbackList.Count;i++)
            {
                // Pushes the stored function above the argument, so -1 is the stored value and -2
                // is the function being removed.
                LuaInterface.LuaDLL.lua_rawgeti (L, LUA_REGISTRYINDEX, callbackList[i]);

                var isfunc = LuaInterface.LuaDLL.lua_isfunction(L,-1);
                var isfunc2 = LuaInterface.LuaDLL.lua_isfunction(L,-2);

                // Raw equality compares function identity, so only the same function object
                // matches, not a copy with equal code.
                if(LuaInterface.LuaDLL.lua_rawequal (L, -1, -2))
                {
					LuaInterface.LuaDLL.luaL_unref(L, LUA_REGISTRYINDEX, callbackList[i]);
					// Marking the entry instead of removing it keeps indices stable when this runs
					// from inside a callback during the dispatch loop.
					callbackList[i] = LUA_NOREF;
                    has = true;

                    // Breaking leaves the matched value pushed; the settop below discards it
                    // together with the argument.
                    break;
                }
                LuaInterface.LuaDLL.lua_pop(L,1);
            }
        }
        // With the argument at index 3 (top 3), a match leaves top at 4 and no match leaves top at
        // 3. In both cases settop(2) restores the stack to how it was before the argument was
        // pushed.
        LuaInterface.LuaDLL.lua_settop(L, top -1);

        return has;
    }

    /// <summary>
    /// References are released only when wLua.L exists. Unsubscribing a delegate that was never
    /// added is a no-op, so every handler is listed whether or not it was attached.
    /// </summary>
    public void RemoveAllHandlers()
    {
        if( wLua.L != null )
        {
            RemoveAllHandlers(wLua.L.L);
        }

		if(uiEventListener)
		{
			uiEventListener.onSubmit         -= onSubmitHandler;
			uiEventListener.onTooltip        -= onTooltipHandler;
			uiEventListener.onClick          -= onClickHandler;
			uiEventListener.onDoubleClick    -= onDoubleClickHandler;
			uiEventListener.onHover          -= onHoverHandler;
			uiEventListener.onPress          -= onPressHandler;
			uiEventListener.onPressUp        -= onPressUpHandler;
			uiEventListener.onSelect         -= onSelectHandler;
			uiEventListener.onScroll         -= onScrollHandler;
			uiEventListener.onDragStart      -= onDragStartHandler;
			uiEventListener.onDrag           -= onDragHandler;
			uiEventListener.onDragOver       -= onDragOverHandler;
       	 	uiEventListener.onDragOut        -= onDragOutHandler;
        	uiEventListener.onDragEnd        -= onDragEndHandler;
        	uiEventListener.onDrop           -= onDropHandler;
        	uiEventListener.onKey            -= onKeyHandler;
        	uiEventListener.onLongPress      -= onLongPressHandler;
		}
	
		if(kd)
		{
			kd.OnSubmitHandle     		-= onInputSubmitHandler;
			kd.OnChangeHandle     		-= onInputChangeHandler;
			kd.OnToggleHandle     		-= onToggleChangeHandler;
			kd.OnToggleExHandle	        -= onToggleExChangeHandler;
			kd.OnProgressBarHandle      -= onProgressBarScrollHandler;
            kd.OnPopupListHandle        -= onPopupListSelectHandler;
            kd.OnSpringPanelHandle      -= onSpringPanelFinishHandler;
            kd.OnTweenerHandle          -= onTweenerFinishHandler;
            kd.OnPlayTweenHandle        -= onPlayTweenFinishHandler;
        }
    }

    /// <summary>
    /// Releases each live reference, skipping entries already marked, then clears the slot so the
    /// list itself is dropped.
    /// </summary>
    void RemoveAllHandlers(IntPtr L)
    {
        for(int i=0; i<m_callbackListList.Length; ++i)
        {
            List<int> callbackList = m_callbackListList[i];
            if(callbackList != null)
            {
                for(int j=0; j<callbackList.Count; ++j)
                {
                    int callbackRef = callbackList[j];
                    if(callbackRef != LUA_NOREF)
                    {
                        LuaInterface.LuaDLL.luaL_unref(L, LUA_REGISTRYINDEX, callbackRef);
                    }
                }
                m_callbackListList[i] = null;
            }
        }
    }




    /// <summary>
    /// Returns null both for unknown names and for events that have no list yet.
    /// </summary>
    List<int> getCallbackList(string eventName)
    {
        int key;
        if(s_eventNameToIndexMap.TryGetValue(eventName, out key))
        {
            return m_callbackListList[key];
        }
        return null;
    }

    /// <summary>
    /// Creates the list on demand; it returns null only for names not in s_eventNames.
    /// </summary>
    List<int> requireCallbackList(string eventName)
    {
        IntPtr L = wLua.L.L;
        int key;
        if(s_eventNameToIndexMap.TryGetValue(eventName, out key))
        {
            var callbackList = m_callbackListList[key];
            if(callbackList == null)
            {
                callbackList = new List<int>();
                m_callbackListList[key] = callbackList;
            }
            return callbackList;
        }
        return null;
    }

    /// <summary>
    /// Lets each handler skip pushing arguments when nothing is registered for its event.
    /// </summary>
    bool NeedProcess(string eventName)
    {
        var callbackList = getCallbackList(eventName);
        return callbackList != null && callbackList.Count > 0;
    }

    /// <summary>
    /// Precondition: paramCount arguments are already on top of the stack. Exactly paramCount
    /// values are popped afterwards, so each handler's count must match what it pushed.
    /// </summary>
    void CallCallbackList(string eventName, int paramCount)
    {
        var callbackList = getCallbackList(eventName);
        if(callbackList != null)
        {
            CallCallbackList(callbackList, paramCount);
        }
        LuaInterface.LuaDLL.lua_pop(wLua.L.L, paramCount);
    }

    /// <summary>
    /// The loop reads Count on every pass, so a reference appended by AddHandler during a callback
    /// is also called in this dispatch.
    /// </summary>
    void CallCallbackList(List<int> callbackList, int paramCount)
    {
        IntPtr L = wLua.L.L;
        bool hasRemoved = false;
        for (int i = 0; i < callbackList.Count; ++i)
        {
            int callbackRef = callbackList[i];
            if (callbackRef != LUA_NOREF)
            {
				CallCallbackList(callbackRef, paramCount);
            }
            else
            {
                hasRemoved = true;
            }
        }
        if (hasRemoved)
        {
            // Compaction happens only after the loop so that it cannot shift entries still waiting
            // to be called.
            callbackList.RemoveAll(v => v == LUA_NOREF);
        }
    }

    /// <summary>
    /// Calls one stored function with copies of the arguments below it and leaves the stack as it
    /// found it.
    /// </summary>
    void CallCallbackList(int callbackRef, int paramCount)
    {
        IntPtr L = wLua.L.L;
        int oldTop = LuaInterface.LuaDLL.lua_gettop(L);
        // Makes room for the function, its duplicate and the paramCount argument copies.
        LuaInterface.LuaDLL.lua_checkstack(L, paramCount + 2);

        LuaInterface.LuaDLL.lua_rawgeti(L, LUA_REGISTRYINDEX, callbackRef);

		// The duplicate sits below the call; the settop at the end discards it with anything else
		// left behind.
		LuaInterface.LuaDLL.lua_pushvalue(L, -1);
		for(int i=0; i<paramCount; ++i)
		{
			// Arguments sit at absolute indices oldTop-paramCount+1 through oldTop. With oldTop 5
			// and paramCount 2, indices 4 and 5 are copied to 8 and 9, above the function at 6 and
			// its copy at 7.
			LuaInterface.LuaDLL.lua_pushvalue(L, oldTop-paramCount+i+1);
		}

		// On a false result one value is popped here, and the settop below restores the stack in
		// any case.
		if(!wLua.L.PCallWithFunctionInfo(paramCount, 0))
		{
		    LuaInterface.LuaDLL.lua_pop(L, 1);
		}
        // Restoring to oldTop keeps the original arguments at the same absolute indices for the
        // next callback in the list.
        LuaInterface.LuaDLL.lua_settop(L, oldTop);
    }
    #endregion // member methods
    #region callback
    /// <summary>
    /// Subscribed only through AttachEventHandlers(string). It passes the GameObject as the single
    /// argument.
    /// </summary>
    void onSubmitHandler(GameObject go)
    {
        string eventName = "onSubmit";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    /// <summary>
    /// Each handler follows the same pattern: check for registrations, push its arguments, then
    /// dispatch with the number of values pushed.
    /// </summary>
    void onClickHandler(GameObject go)
    {
        string eventName = "onClick";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    void onDoubleClickHandler(GameObject go)
    {
        string eventName = "onDoubleClick";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    /// <summary>
    /// Passes the GameObject and the hover state as a boolean.
    /// </summary>
    void onHoverHandler(GameObject go, bool state)
    {
        string eventName = "onHover";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushboolean(L, state);
            CallCallbackList(eventName, 2);
        }
    }
    void onPressHandler(GameObject go, bool state)
    {
        string eventName = "onPress";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushboolean(L, state);
            CallCallbackList(eventName, 2);
        }
    }
    void onPressUpHandler(GameObject go)
    {
        string eventName = "onPressUp";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    void onSelectHandler(GameObject go, bool state)
    {
        string eventName = "onSelect";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushboolean(L, state);
            CallCallbackList(eventName, 2);
        }
    }
    /// <summary>
    /// Passes the scroll delta as a Lua number after the GameObject.
    /// </summary>
    void onScrollHandler(GameObject go, float delta)
    {
        string eventName = "onScroll";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushnumber(L, delta);
            CallCallbackList(eventName, 2);
        }
    }
    void onDragStartHandler(GameObject go)
    {
        string eventName = "onDragStart";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    /// <summary>
    /// The Vector2 is split into two numbers, x then y, so the count is 3.
    /// </summary>
    void onDragHandler(GameObject go, Vector2 delta)
    {
        string eventName = "onDrag";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushnumber(L, delta.x);
            LuaInterface.LuaDLL.lua_pushnumber(L, delta.y);
            CallCallbackList(eventName, 3);
        }
    }
    /// <summary>
    /// Pushes go first and obj second, in the order the listener delivers them.
    /// </summary>
    void onDragOverHandler(GameObject go, GameObject obj)
    {
        string eventName = "onDragOver";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaStatic.AddGameObject2Lua(L, obj);
            CallCallbackList(eventName, 2);
        }
    }
    void onDragOutHandler(GameObject go, GameObject obj)
    {
        string eventName = "onDragOut";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaStatic.AddGameObject2Lua(L, obj);
            CallCallbackList(eventName, 2);
        }
    }
    void onDragEndHandler(GameObject go)
    {
        string eventName = "onDragEnd";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            CallCallbackList(eventName, 1);
        }
    }
    void onDropHandler(GameObject go, GameObject obj)
    {
        string eventName = "onDrop";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaStatic.AddGameObject2Lua(L, obj);
            CallCallbackList(eventName, 2);
        }
    }
    /// <summary>
    /// The KeyCode is passed as the integer value of the enum.
    /// </summary>
    void onKeyHandler(GameObject go, KeyCode key)
    {
        string eventName = "onKey";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)key);
            CallCallbackList(eventName, 2);
        }
    }
    /// <summary>
    /// Subscribed only through AttachEventHandlers(string), the same as onSubmit.
    /// </summary>
    void onTooltipHandler(GameObject go, bool state)
    {
        string eventName = "onTooltip";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushboolean(L, state);
            CallCallbackList(eventName, 2);
        }
    }
    void onLongPressHandler(GameObject go, bool state)
    {
        string eventName = "onLongPress";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, go);
            LuaInterface.LuaDLL.lua_pushboolean(L, state);
            CallCallbackList(eventName, 2);
        }
    }

    /// <summary>
    /// Component events pass the component's GameObject first and the component second.
    /// </summary>
    void onInputSubmitHandler(UIInput textControl)
    {
        string eventName = "onInputSubmit";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, textControl.gameObject);
            LuaStatic.AddGameObject2Lua(L, textControl);
            CallCallbackList(eventName, 2);
        }
    }
    void onInputChangeHandler(UIInput textControl)
    {
        string eventName = "onInputChange";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, textControl.gameObject);
            LuaStatic.AddGameObject2Lua(L, textControl);
            // The current text of the input is the third argument.
            LuaInterface.LuaDLL.lua_pushstring(L, textControl.value);
            CallCallbackList(eventName, 3);
        }
    }

    void onToggleChangeHandler(UIToggle toggle)
    {
        string eventName = "onToggleChange";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, toggle.gameObject);
            LuaStatic.AddGameObject2Lua(L, toggle);
            // The new toggle state is the third argument.
            LuaInterface.LuaDLL.lua_pushboolean(L, toggle.value);
            CallCallbackList(eventName, 3);
        }
    }

    /// <summary>
    /// Uses the onToggleChange list, so callbacks receive the same argument layout as for a
    /// UIToggle.
    /// </summary>
    void onToggleExChangeHandler(UIToggleEx toggle)
    {
        string eventName = "onToggleChange";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, toggle.gameObject);
            LuaStatic.AddGameObject2Lua(L, toggle);
            LuaInterface.LuaDLL.lua_pushboolean(L, toggle.value);
            CallCallbackList(eventName, 3);
        }
    }

    void onProgressBarScrollHandler(UIProgressBar progressBar)
    {
        string eventName = "onProgressBarScroll";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, progressBar.gameObject);
            LuaStatic.AddGameObject2Lua(L, progressBar);
            // The progress bar value is passed as a Lua number.
            LuaInterface.LuaDLL.lua_pushnumber(L, progressBar.value);
            CallCallbackList(eventName, 3);
        }
    }

    void onPopupListSelectHandler(UIPopupList list)
    {
        string eventName = "onPopupListSelect";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, list.gameObject);
            LuaStatic.AddGameObject2Lua(L, list);
            // The selected index is pushed as a Lua number.
            LuaInterface.LuaDLL.lua_pushnumber(L, list.selectIndex);
            CallCallbackList(eventName, 3);
        }
    }

	/// <summary>
	/// The count passed to dispatch must equal the values these four push calls leave on the stack,
	/// since exactly that many are popped afterwards.
	/// </summary>
	void onSpringPanelFinishHandler(SpringPanel spring, int type, Vector3 pos)
    {
        string eventName = "onSpringPanelFinish";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, spring.gameObject);
            LuaStatic.AddGameObject2Lua(L, spring);
            LuaInterface.LuaDLL.lua_pushnumber(L, type);
            LuaStatic.WriteVector3ToLua(L, pos);
            CallCallbackList(eventName, 4);
        }
    }

    void onTweenerFinishHandler(UITweener tweener)
    {
        string eventName = "onTweenerFinish";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, tweener.gameObject);
            LuaStatic.AddGameObject2Lua(L, tweener);
            // The tweener's identity string is the third argument.
            LuaInterface.LuaDLL.lua_pushstring(L, tweener.identity);
            CallCallbackList(eventName, 3);
        }
    }

    /// <summary>
    /// Only the GameObject and the component are passed, so the count is 2.
    /// </summary>
    void onPlayTweenFinishHandler(UIPlayTween playTween)
    {
        string eventName = "onPlayTweenFinish";
        if (NeedProcess(eventName))
        {
            IntPtr L = wLua.L.L;
            LuaStatic.AddGameObject2Lua(L, playTween.gameObject);
            LuaStatic.AddGameObject2Lua(L, playTween);
            CallCallbackList(eventName, 2);
        }
    }

    #endregion // callback
}
