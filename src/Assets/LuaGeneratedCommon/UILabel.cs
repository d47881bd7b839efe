/*
 * Exposes the UILabel component to Lua scripts as static C functions that work on a Lua state L.
 * Initialize runs one of three setup phases. Register fills a method table with one function per
 * UILabel property accessor and method, using get_/set_ keys for properties, and hands it to
 * LuaStatic.RegisterClassTable. SetMtLink builds the module table, links its metatable through the
 * Lua function createcstable, and publishes it in package.loaded and, when allowed, as a global.
 * Every wrapper except get_isnil follows the same path: it fetches the label from Lua argument 1,
 * raises a Lua error when that is not a live UILabel, converts the remaining arguments from the
 * stack, and returns how many values it pushed, 0 or 1.
 */
namespace LuaGenerated {
	public class LuaUILabel {
		#region Initialize


		/// <summary>
		/// Runs one setup phase chosen by initializeType; an enum value not listed in the switch
		/// falls through and does nothing. SetMtLink reads a class table for typeof(UILabel)
		/// through LuaStatic.GetClassTable, while Register is where this class passes its method
		/// table to LuaStatic.RegisterClassTable. Both phases work on the same state L, so members
		/// added to one phase need to stay in step with the other.
		/// </summary>
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER: {
						Register(L);
					}
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					// Records UILabel with the shared LuaStringToTypeMapper instance. Unlike the
					// other two phases, this one never touches the Lua state L. SetMtLink later
					// asks the same mapper whether the short name UILabel is valid before it sets
					// the global.
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UILabel));
					break;
			}
		}

		/// <summary>
		/// Builds the method table that Lua code indexes to reach UILabel members. Property
		/// accessors are stored under get_X and set_X, and read-only properties get only a get_X
		/// key. Method wrappers are stored under the C# method name. Overloads of one C# method
		/// need distinct keys because a Lua table field holds a single function, so the wrappers
		/// add _2 and _3, as in GetCharacterIndex, GetCharacterIndex_2 and GetCharacterIndex_3.
		/// </summary>
		public static void Register(System.IntPtr L) {
			// Stack after this call: [..., table]. Every lua_setfield below writes into this
			// table, and nothing else is left above it between pairs.
			LuaInterface.LuaDLL.lua_newtable(L);
			// Each pair is stack-neutral. lua_pushcfunction puts the function at -1, which moves
			// the table to -2. lua_setfield(L, -2, key) then stores table[key] = function and pops
			// the function, so the table is back on top for the next pair. Moving a pair or
			// changing the -2 index would write into the wrong slot.
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_finalFontSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_finalFontSize");

			// isAnchoredHorizontally and isAnchoredVertically get no set_ key, and neither do
			// finalFontSize, defaultFontSize, effectiveSpacingX/Y, the two corner arrays,
			// drawingDimensions, processedText, printedSize, localSize or printedText. Lua code
			// has no setter to call for these properties.
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isAnchoredHorizontally);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isAnchoredHorizontally");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isAnchoredVertically);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isAnchoredVertically");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_material);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_material");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_material);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_material");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_font);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_font");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_font);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_font");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_bitmapFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bitmapFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_bitmapFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_bitmapFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_trueTypeFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_trueTypeFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_trueTypeFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_trueTypeFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_ambigiousFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_ambigiousFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_ambigiousFont);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_ambigiousFont");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_text);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_text");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_text);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_text");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_textColor);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_textColor");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_textColor);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_textColor");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_defaultFontSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_defaultFontSize");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_fontSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_fontSize");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_fontSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_fontSize");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_fontStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_fontStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_fontStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_fontStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_alignment);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_alignment");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_alignment);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_alignment");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_applyGradient);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_applyGradient");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_applyGradient);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_applyGradient");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_gradientTop);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_gradientTop");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_gradientTop);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_gradientTop");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_gradientBottom);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_gradientBottom");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_gradientBottom);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_gradientBottom");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_spacingX);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_spacingX");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_spacingX);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_spacingX");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_spacingY);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_spacingY");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_spacingY);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_spacingY");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_useFloatSpacing);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_useFloatSpacing");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_useFloatSpacing);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_useFloatSpacing");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_floatSpacingX);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_floatSpacingX");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_floatSpacingX);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_floatSpacingX");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_floatSpacingY);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_floatSpacingY");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_floatSpacingY);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_floatSpacingY");

			// Only getters are registered for effectiveSpacingY and effectiveSpacingX. Each pushes
			// a Lua number taken from the C# property on every call.
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_effectiveSpacingY);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_effectiveSpacingY");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_effectiveSpacingX);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_effectiveSpacingX");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_overflowEllipsis);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_overflowEllipsis");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_overflowEllipsis);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_overflowEllipsis");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_overflowWidth);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_overflowWidth");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_overflowWidth);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_overflowWidth");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_supportEncoding);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_supportEncoding");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_supportEncoding);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_supportEncoding");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_symbolStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_symbolStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_symbolStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_symbolStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_overflowMethod);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_overflowMethod");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_overflowMethod);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_overflowMethod");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_lineWidth);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_lineWidth");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_lineWidth);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_lineWidth");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_lineHeight);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_lineHeight");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_lineHeight);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_lineHeight");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_multiLine);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_multiLine");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_multiLine);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_multiLine");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localCorners);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localCorners");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_worldCorners);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldCorners");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_drawingDimensions);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_drawingDimensions");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_maxLineCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_maxLineCount");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_maxLineCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_maxLineCount");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_effectStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_effectStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_effectStyle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_effectStyle");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_effectColor);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_effectColor");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_effectColor);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_effectColor");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_effectDistance);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_effectDistance");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_effectDistance);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_effectDistance");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_shrinkToFit);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shrinkToFit");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_shrinkToFit);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shrinkToFit");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_processedText);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_processedText");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_printedSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_printedSize");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localSize");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_modifier);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_modifier");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_modifier);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_modifier");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_printedText);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_printedText");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_keepCrispWhenShrunk);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_keepCrispWhenShrunk");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_keepCrispWhenShrunk);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_keepCrispWhenShrunk");

			// Method wrappers follow the property accessors. GetSides returns a table of vectors,
			// the Get… lookups return one value each, and the mesh helpers OnFill, ApplyOffset and
			// ApplyShadow take Lua array tables that are copied into new lists.
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetSides);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetSides");

			LuaInterface.LuaDLL.lua_pushcfunction(L, MarkAsChanged);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "MarkAsChanged");

			LuaInterface.LuaDLL.lua_pushcfunction(L, ProcessText);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ProcessText");

			LuaInterface.LuaDLL.lua_pushcfunction(L, MakePixelPerfect);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "MakePixelPerfect");

			LuaInterface.LuaDLL.lua_pushcfunction(L, AssumeNaturalSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "AssumeNaturalSize");

			// The three GetCharacterIndex keys map to three C# overloads. The plain key reads a
			// Vector3 position, _2 reads a Vector2, and _3 reads an integer index plus a KeyCode
			// number. The _2 suffix on GetCharacterIndexAtPosition, GetWordAtPosition and
			// GetUrlAtPosition also marks the Vector2 form.
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetCharacterIndex);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCharacterIndex");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetCharacterIndex_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCharacterIndex_2");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetCharacterIndexAtPosition);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCharacterIndexAtPosition");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetCharacterIndexAtPosition_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCharacterIndexAtPosition_2");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetWordAtPosition);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetWordAtPosition");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetWordAtPosition_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetWordAtPosition_2");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetWordAtCharacterIndex);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetWordAtCharacterIndex");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetUrlAtPosition);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetUrlAtPosition");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetUrlAtPosition_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetUrlAtPosition_2");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetUrlAtCharacterIndex);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetUrlAtCharacterIndex");

			LuaInterface.LuaDLL.lua_pushcfunction(L, GetCharacterIndex_3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCharacterIndex_3");

			LuaInterface.LuaDLL.lua_pushcfunction(L, PrintOverlay);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "PrintOverlay");

			LuaInterface.LuaDLL.lua_pushcfunction(L, OnFill);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnFill");

			LuaInterface.LuaDLL.lua_pushcfunction(L, ApplyOffset);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ApplyOffset");

			LuaInterface.LuaDLL.lua_pushcfunction(L, ApplyShadow);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ApplyShadow");

			LuaInterface.LuaDLL.lua_pushcfunction(L, CalculateOffsetToFit);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "CalculateOffsetToFit");

			LuaInterface.LuaDLL.lua_pushcfunction(L, SetCurrentProgress);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetCurrentProgress");

			LuaInterface.LuaDLL.lua_pushcfunction(L, SetCurrentPercent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetCurrentPercent");

			LuaInterface.LuaDLL.lua_pushcfunction(L, SetCurrentSelection);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetCurrentSelection");

			LuaInterface.LuaDLL.lua_pushcfunction(L, UpdateNGUIText);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateNGUIText");

			// get_isnil is the only entry that does not go through Funcs.GetObj. It looks up the
			// userdata address in the shared objs map, so it can report a missing label without
			// raising the nullobj call error.
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

			// The unbind key is filled with LuaStatic.dummyFunction rather than a UILabel member,
			// so looking up unbind on this table finds a function.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			// The finished method table is still on top of the stack here and is handed to
			// LuaStatic.RegisterClassTable under typeof(UILabel).
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UILabel));
			// Drops the one slot this method pushed with lua_newtable. Every push/setfield pair
			// above is stack-neutral, so this balances the stack provided RegisterClassTable
			// leaves it as it found it.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}	

		/// <summary>
		/// Holds the same dictionary instance as LuaStatic.objs, because only the reference is
		/// stored in this readonly field. As get_isnil uses it, keys are userdata addresses widened
		/// to long and values are the C# objects behind them. In this class only get_isnil reads
		/// it.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

		public LuaUILabel ()	{} /* dummy constructor for friendlyness */   

		/// <summary>
		/// Builds and publishes the UILabel module table. Let C be the value GetClassTable leaves
		/// on the stack and M the new module table. The stack goes [C] -&gt; [C, M] -&gt; [C, M, T]
		/// -&gt; createcstable call -&gt; [C, M] -&gt; [C, M, package, loaded] -&gt; [C, M,
		/// package, loaded, M]. The final lua_pop(L, 5) removes exactly these five slots, so any
		/// extra push or pop added here must also change that count.
		/// </summary>
		public static void SetMtLink(System.IntPtr L) {
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UILabel));
			// On a true result the metatable pushed for the type sits on top, and
			// lua_setmetatable(L, -2) attaches it to C and pops it. Either way the stack continues
			// from [C].
			if( LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UILabel)) ) {
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);  /* metatable is acording to type */
			}

			// M is the module table. It gets a name field and a __gc entry; __gc only has an
			// effect where M serves as the metatable of a userdata.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UILabel");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			// T starts empty. It is passed to createcstable together with C and M, and is then
			// installed as M's metatable.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// The three lua_pushvalue(L, -4) calls each copy the slot four below the top, and that
			// slot moves up one as the stack grows. From [C, M, T, f] they copy C, then M, then T,
			// so createcstable receives (C, M, T) in that order.
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			// Calls createcstable with 3 arguments and 0 results. lua_pcall removes the function
			// and its arguments, leaving [C, M, T].
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops T and sets it as the metatable of M at -2, leaving [C, M].
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			// Storing M in package.loaded.UILabel makes require("UILabel") return M directly,
			// since require consults package.loaded before searching for a loader.
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UILabel");
			// The global UILabel is set only when the type mapper accepts the short name. The
			// package.loaded entry above is set either way, so require works even without the
			// global.
			if( LuaStringToTypeMapper.Instance.IsValidTypeShortName("UILabel") ) {
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UILabel");
			}

			// Pushes M again as the input for RegisterUserdataMetatable, giving [C, M, package,
			// loaded, M].
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UILabel));
			// Removes the five slots traced above, returning the stack to its height on entry when
			// the LuaStatic helpers are stack-neutral.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}


		#endregion

        /// <summary>
        /// Every wrapper below except get_isnil starts the same way. Argument 1 is the label,
        /// fetched with Funcs.GetObj and narrowed with as, so a missing object and an object of
        /// another type both give null. That case prints a traceback tagged nullobj call and raises
        /// a Lua error. The returned int is the number of values left for Lua: 1 for getters and 0
        /// for setters. This getter pushes finalFontSize as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_finalFontSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            // lua_error in the standard Lua API does not return to its caller. The return 1 only
            // keeps every path of the method returning an int.
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.finalFontSize );
			return 1;
		}

        /// <summary>
        /// Pushes isAnchoredHorizontally as a Lua boolean, read from the C# property on each call.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isAnchoredHorizontally(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.isAnchoredHorizontally );
			return 1;
		}

        /// <summary>
        /// Pushes isAnchoredVertically as a Lua boolean. Like the horizontal variant, it has no
        /// setter in Register.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isAnchoredVertically(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.isAnchoredVertically );
			return 1;
		}

        /// <summary>
        /// Reference-typed properties go to Lua through LuaStatic.AddGameObject2Lua. When the label
        /// has no material, AddGameObject2Lua receives null, and what ends up on the Lua stack in
        /// that case is decided by that helper.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_material(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if ( obj.material == null ){ LuaInterface.LuaStatic.AddGameObject2Lua(L, null); } else {LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.material);}
			return 1;
		}

        /// <summary>
        /// A nil argument 2 clears the material. Any other value is fetched with Funcs.GetObj and
        /// given a direct reference cast, so an object of another type throws InvalidCastException
        /// rather than being skipped. Nothing is pushed, so Lua sees no return value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_material(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.material = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.material = null;
			}
			return 0;
		}

        /// <summary>
        /// Pushes the font through AddGameObject2Lua, following the same null handling as
        /// get_material.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_font(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if ( obj.font == null ){ LuaInterface.LuaStatic.AddGameObject2Lua(L, null); } else {LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.font);}
			return 1;
		}

        /// <summary>
        /// A nil argument 2 sets font to null. Otherwise the fetched object must be a UIFont for
        /// the cast to succeed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_font(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.font = (UIFont)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.font = null;
			}
			return 0;
		}

        /// <summary>
        /// Pushes bitmapFont through AddGameObject2Lua, with the same null handling as the other
        /// reference getters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_bitmapFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if ( obj.bitmapFont == null ){ LuaInterface.LuaStatic.AddGameObject2Lua(L, null); } else {LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.bitmapFont);}
			return 1;
		}

        /// <summary>
        /// A nil argument 2 clears bitmapFont. Any other value must cast to UIFont, like set_font.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_bitmapFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.bitmapFont = (UIFont)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.bitmapFont = null;
			}
			return 0;
		}

        /// <summary>
        /// Pushes trueTypeFont through AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_trueTypeFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if ( obj.trueTypeFont == null ){ LuaInterface.LuaStatic.AddGameObject2Lua(L, null); } else {LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.trueTypeFont);}
			return 1;
		}

        /// <summary>
        /// A nil argument 2 clears trueTypeFont. Any other value must cast to UnityEngine.Font.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_trueTypeFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.trueTypeFont = (UnityEngine.Font)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.trueTypeFont = null;
			}
			return 0;
		}

        /// <summary>
        /// Pushes ambigiousFont through AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_ambigiousFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if ( obj.ambigiousFont == null ){ LuaInterface.LuaStatic.AddGameObject2Lua(L, null); } else {LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.ambigiousFont);}
			return 1;
		}

        /// <summary>
        /// This is the widest cast of the font setters. Any UnityEngine.Object passes the cast, and
        /// nil clears the property.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_ambigiousFont(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.ambigiousFont = (UnityEngine.Object)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.ambigiousFont = null;
			}
			return 0;
		}

        /// <summary>
        /// Pushes text as a Lua string through lua_pushstring.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_text(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushstring(L, obj.text );
			return 1;
		}

        /// <summary>
        /// Reads argument 2 with lua_tostring. In the standard Lua API a number there is converted
        /// to its string form, so set_text(label, 42) stores the text 42.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_text(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.text = LuaInterface.LuaDLL.lua_tostring(L, 2);
			return 0;
		}

        /// <summary>
        /// Colors are pushed as objects through AddGameObject2Lua, not through a vector helper. Lua
        /// code therefore passes back the same kind of value to the color setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_textColor(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.textColor);
			return 1;
		}

        /// <summary>
        /// A nil argument 2 resets textColor to default(Color), with all four components 0. Any
        /// other value is unboxed as UnityEngine.Color, which throws InvalidCastException if
        /// Funcs.GetObj returns something else.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_textColor(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.textColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.textColor = default(UnityEngine.Color);
			}
			return 0;
		}

        /// <summary>
        /// Pushes defaultFontSize as an integer. Register gives it no setter.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_defaultFontSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.defaultFontSize );
			return 1;
		}

        /// <summary>
        /// Pushes fontSize as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_fontSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.fontSize );
			return 1;
		}

        /// <summary>
        /// Argument 2 goes through lua_tointeger, which gives 0 for a value that is not a number or
        /// numeric string. The result is cast to int before assignment.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_fontSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.fontSize = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Enums cross the boundary as integers: fontStyle is cast to int before the push.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_fontStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.fontStyle );
			return 1;
		}

        /// <summary>
        /// Casts the integer straight to UnityEngine.FontStyle. C# enum casts accept any integer,
        /// so a number with no matching member is stored unchanged.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_fontStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.fontStyle = (UnityEngine.FontStyle)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes alignment as the integer value of NGUIText.Alignment.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_alignment(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.alignment );
			return 1;
		}

        /// <summary>
        /// The integer from argument 2 becomes NGUIText.Alignment with no range check, the same as
        /// the other enum setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_alignment(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.alignment = (NGUIText.Alignment)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes applyGradient as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_applyGradient(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.applyGradient );
			return 1;
		}

        /// <summary>
        /// lua_toboolean follows Lua truth: only nil and false give false. So
        /// set_applyGradient(label, 0) sets applyGradient to true, and leaving the argument out
        /// sets it to false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_applyGradient(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.applyGradient = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes gradientTop as an object through AddGameObject2Lua, like the other color getters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_gradientTop(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.gradientTop);
			return 1;
		}

        /// <summary>
        /// A nil argument 2 resets gradientTop to default(Color). Any other value must unbox as
        /// Color.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_gradientTop(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.gradientTop = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.gradientTop = default(UnityEngine.Color);
			}
			return 0;
		}

        /// <summary>
        /// Pushes gradientBottom through AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_gradientBottom(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.gradientBottom);
			return 1;
		}

        /// <summary>
        /// A nil argument 2 resets gradientBottom to default(Color). Any other value must unbox as
        /// Color.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_gradientBottom(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.gradientBottom = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.gradientBottom = default(UnityEngine.Color);
			}
			return 0;
		}

        /// <summary>
        /// Pushes the integer spacingX.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_spacingX(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.spacingX );
			return 1;
		}

        /// <summary>
        /// Argument 2 is read as an integer; a non-numeric value reads as 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_spacingX(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.spacingX = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes the integer spacingY.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_spacingY(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.spacingY );
			return 1;
		}

        /// <summary>
        /// Argument 2 is read as an integer through lua_tointeger and cast to int.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_spacingY(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.spacingY = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes useFloatSpacing as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_useFloatSpacing(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.useFloatSpacing );
			return 1;
		}

        /// <summary>
        /// Uses Lua truth, so any value other than nil or false sets useFloatSpacing to true.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_useFloatSpacing(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.useFloatSpacing = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes the float floatSpacingX widened to a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_floatSpacingX(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.floatSpacingX );
			return 1;
		}

        /// <summary>
        /// lua_tonumber returns a double that is narrowed to float, so 0.1 is stored as the nearest
        /// float value. A non-numeric argument reads as 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_floatSpacingX(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.floatSpacingX = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes floatSpacingY widened to a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_floatSpacingY(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.floatSpacingY );
			return 1;
		}

        /// <summary>
        /// Same narrowing as set_floatSpacingX: the double from lua_tonumber is cast to float.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_floatSpacingY(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.floatSpacingY = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes effectiveSpacingY as a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_effectiveSpacingY(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.effectiveSpacingY );
			return 1;
		}

        /// <summary>
        /// Pushes effectiveSpacingX as a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_effectiveSpacingX(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.effectiveSpacingX );
			return 1;
		}

        /// <summary>
        /// Pushes overflowEllipsis as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_overflowEllipsis(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.overflowEllipsis );
			return 1;
		}

        /// <summary>
        /// Sets overflowEllipsis by Lua truth of argument 2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_overflowEllipsis(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.overflowEllipsis = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes overflowWidth as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_overflowWidth(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.overflowWidth );
			return 1;
		}

        /// <summary>
        /// Reads argument 2 as an integer for overflowWidth.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_overflowWidth(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.overflowWidth = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes supportEncoding as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_supportEncoding(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.supportEncoding );
			return 1;
		}

        /// <summary>
        /// Sets supportEncoding by Lua truth, so a missing argument gives false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_supportEncoding(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.supportEncoding = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes symbolStyle as the integer value of NGUIText.SymbolStyle.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_symbolStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.symbolStyle );
			return 1;
		}

        /// <summary>
        /// Casts the integer to NGUIText.SymbolStyle without a range check.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_symbolStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.symbolStyle = (NGUIText.SymbolStyle)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes overflowMethod as the integer value of UILabel.Overflow.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_overflowMethod(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.overflowMethod );
			return 1;
		}

        /// <summary>
        /// Casts the integer to UILabel.Overflow. A value outside the defined members is stored as
        /// is.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_overflowMethod(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.overflowMethod = (UILabel.Overflow)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes lineWidth as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_lineWidth(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.lineWidth );
			return 1;
		}

        /// <summary>
        /// Reads lineWidth from argument 2 through lua_tointeger.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_lineWidth(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.lineWidth = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes lineHeight as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_lineHeight(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.lineHeight );
			return 1;
		}

        /// <summary>
        /// Reads lineHeight from argument 2 through lua_tointeger.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_lineHeight(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.lineHeight = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes multiLine as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_multiLine(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.multiLine );
			return 1;
		}

        /// <summary>
        /// Sets multiLine by Lua truth, so passing 0 sets it to true.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_multiLine(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.multiLine = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Returns the Vector3 array as a new Lua array table whose keys start at 1. Inside this
        /// method the local objs hides the static objs field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localCorners(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int count = 0;
			LuaInterface.LuaDLL.lua_newtable(L);

			UnityEngine.Vector3[] objs = obj.localCorners;
			// For each element the stack goes [t, v] after WriteVector3ToLua, then [t, v, k] after
			// pushing count, then [t, k, v] after lua_insert(-2), and back to [t] after
			// lua_settable(-3) stores t[k] = v. A four-element array ends with keys 1 to 4 and
			// only t left to return.
			for (int j = 0; j < objs.Length; ++j) { 
			LuaInterface.LuaStatic.WriteVector3ToLua(L, objs[j]); 
			count++; 		
			LuaInterface.LuaDLL.lua_pushnumber(L, count);	
			LuaInterface.LuaDLL.lua_insert(L, -2);		
			LuaInterface.LuaDLL.lua_settable(L, -3);
			}

			return 1;
		}

        /// <summary>
        /// Builds the worldCorners table the same way as get_localCorners, with 1-based keys and
        /// one table returned.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_worldCorners(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int count = 0;
			LuaInterface.LuaDLL.lua_newtable(L);

			UnityEngine.Vector3[] objs = obj.worldCorners;
			// Uses the same insert/settable sequence as get_localCorners, so the stack holds only
			// the result table after each element.
			for (int j = 0; j < objs.Length; ++j) { 
			LuaInterface.LuaStatic.WriteVector3ToLua(L, objs[j]); 
			count++; 		
			LuaInterface.LuaDLL.lua_pushnumber(L, count);	
			LuaInterface.LuaDLL.lua_insert(L, -2);		
			LuaInterface.LuaDLL.lua_settable(L, -3);
			}

			return 1;
		}

        /// <summary>
        /// Pushes drawingDimensions through WriteVector4ToLua, as a single result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_drawingDimensions(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.WriteVector4ToLua(L, obj.drawingDimensions );
			return 1;
		}

        /// <summary>
        /// Pushes maxLineCount as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_maxLineCount(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.maxLineCount );
			return 1;
		}

        /// <summary>
        /// Reads maxLineCount from argument 2 as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_maxLineCount(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.maxLineCount = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes effectStyle as the integer value of UILabel.Effect.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_effectStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.effectStyle );
			return 1;
		}

        /// <summary>
        /// Casts the integer to UILabel.Effect without a range check.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_effectStyle(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.effectStyle = (UILabel.Effect)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes effectColor as an object through AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_effectColor(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.effectColor);
			return 1;
		}

        /// <summary>
        /// A nil argument 2 resets effectColor to default(Color). Any other value must unbox as
        /// Color.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_effectColor(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
				obj.effectColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				obj.effectColor = default(UnityEngine.Color);
			}
			return 0;
		}

        /// <summary>
        /// Vectors go through WriteVector2ToLua, unlike colors, which go through AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_effectDistance(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.effectDistance );
			return 1;
		}

        /// <summary>
        /// Reads argument 2 through ReadVector2FromLua, so Lua must pass the form that helper
        /// accepts. This setter has no nil branch, unlike the color setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_effectDistance(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector2 objweaponupgrade_this; 
			objweaponupgrade_this = default(UnityEngine.Vector2); 
			objweaponupgrade_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2); 
			obj.effectDistance = objweaponupgrade_this;
			return 0;
		}

        /// <summary>
        /// Pushes shrinkToFit as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_shrinkToFit(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.shrinkToFit );
			return 1;
		}

        /// <summary>
        /// Sets shrinkToFit by Lua truth of argument 2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_shrinkToFit(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.shrinkToFit = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes processedText as a Lua string. Register gives it no setter.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_processedText(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushstring(L, obj.processedText );
			return 1;
		}

        /// <summary>
        /// Pushes printedSize as a Vector2 through WriteVector2ToLua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_printedSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.printedSize );
			return 1;
		}

        /// <summary>
        /// Pushes localSize as a Vector2 through WriteVector2ToLua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.localSize );
			return 1;
		}

        /// <summary>
        /// Pushes modifier as the integer value of UILabel.Modifier.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_modifier(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.modifier );
			return 1;
		}

        /// <summary>
        /// Casts the integer to UILabel.Modifier without a range check.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_modifier(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.modifier = (UILabel.Modifier)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// Pushes printedText as a Lua string; it is read-only from Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_printedText(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushstring(L, obj.printedText );
			return 1;
		}

        /// <summary>
        /// Pushes keepCrispWhenShrunk as the integer value of UILabel.Crispness.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_keepCrispWhenShrunk(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.keepCrispWhenShrunk );
			return 1;
		}

        /// <summary>
        /// Casts the integer to UILabel.Crispness, the same as the other enum setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_keepCrispWhenShrunk(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.keepCrispWhenShrunk = (UILabel.Crispness)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

        /// <summary>
        /// A nil or missing argument 2 passes null as relativeTo; any other value must cast to
        /// Transform. The Vector3 array returned by GetSides becomes a 1-based Lua table, built
        /// like the one in get_localCorners.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetSides(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Transform relativeTo = null;
				if (!LuaInterface.LuaDLL.lua_isnil(L, 2)){
					relativeTo = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2); 
				}else
					relativeTo = null;
			
			UnityEngine.Vector3[] objs = obj.GetSides(relativeTo);
			int count = 0;
			LuaInterface.LuaDLL.lua_newtable(L);

			for (int j = 0; j < objs.Length; ++j) { 
			LuaInterface.LuaStatic.WriteVector3ToLua(L, objs[j]); 
			count++; 		
			LuaInterface.LuaDLL.lua_pushnumber(L, count);	
			LuaInterface.LuaDLL.lua_insert(L, -2);		
			LuaInterface.LuaDLL.lua_settable(L, -3);
			}

			return 1;
		}

        /// <summary>
        /// Calls MarkAsChanged on the label. It takes no arguments besides the label and leaves
        /// nothing for Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int MarkAsChanged(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.MarkAsChanged();
			return 0;
		}

        /// <summary>
        /// Calls ProcessText on the label and returns no values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ProcessText(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.ProcessText();
			return 0;
		}

        /// <summary>
        /// Calls MakePixelPerfect on the label and returns no values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int MakePixelPerfect(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.MakePixelPerfect();
			return 0;
		}

        /// <summary>
        /// Calls AssumeNaturalSize on the label and returns no values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int AssumeNaturalSize(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.AssumeNaturalSize();
			return 0;
		}

        /// <summary>
        /// Reads a Vector3 from argument 2 with ReadVector3FromLua and pushes the int result.
        /// Reading it as a Vector3 is what selects this overload of GetCharacterIndex.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetCharacterIndex(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector3 localPos; 
			localPos = default(UnityEngine.Vector3); 
			UnityEngine.Vector3 localPos_this; 
			localPos_this = default(UnityEngine.Vector3); 
			localPos_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2); 
			localPos = localPos_this;
			int returnValue = obj.GetCharacterIndex(localPos);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads argument 2 as a Vector2, which selects the Vector2 overload of GetCharacterIndex,
        /// and pushes the int it returns.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetCharacterIndex_2(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector2 localPos; 
			localPos = default(UnityEngine.Vector2); 
			UnityEngine.Vector2 localPos_this; 
			localPos_this = default(UnityEngine.Vector2); 
			localPos_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2); 
			localPos = localPos_this;
			int returnValue = obj.GetCharacterIndex(localPos);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads the world position from argument 2 as a Vector3. precise comes from argument 3 by
        /// Lua truth, so leaving it out passes false and any value other than nil or false passes
        /// true.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetCharacterIndexAtPosition(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector3 worldPosition; 
			worldPosition = default(UnityEngine.Vector3); 
			UnityEngine.Vector3 worldPosition_this; 
			worldPosition_this = default(UnityEngine.Vector3); 
			worldPosition_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2); 
			worldPosition = worldPosition_this;
			bool precise=false;
			precise = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			int returnValue = obj.GetCharacterIndexAtPosition(worldPosition,precise);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads the local position as a Vector2 and precise by Lua truth, then pushes the int from
        /// the Vector2 overload.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetCharacterIndexAtPosition_2(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector2 localPosition; 
			localPosition = default(UnityEngine.Vector2); 
			UnityEngine.Vector2 localPosition_this; 
			localPosition_this = default(UnityEngine.Vector2); 
			localPosition_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2); 
			localPosition = localPosition_this;
			bool precise=false;
			precise = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			int returnValue = obj.GetCharacterIndexAtPosition(localPosition,precise);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads a Vector3 from argument 2 and pushes the returned string with lua_pushstring. What
        /// a null string becomes on the Lua side is left to that binding.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetWordAtPosition(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector3 worldPosition; 
			worldPosition = default(UnityEngine.Vector3); 
			UnityEngine.Vector3 worldPosition_this; 
			worldPosition_this = default(UnityEngine.Vector3); 
			worldPosition_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2); 
			worldPosition = worldPosition_this;
			string returnValue = obj.GetWordAtPosition(worldPosition);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads a Vector2 from argument 2 and pushes the string from the Vector2 overload of
        /// GetWordAtPosition.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetWordAtPosition_2(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector2 localPosition; 
			localPosition = default(UnityEngine.Vector2); 
			UnityEngine.Vector2 localPosition_this; 
			localPosition_this = default(UnityEngine.Vector2); 
			localPosition_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2); 
			localPosition = localPosition_this;
			string returnValue = obj.GetWordAtPosition(localPosition);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads the character index from argument 2 as an integer and pushes the word string
        /// returned for it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetWordAtCharacterIndex(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int characterIndex=(int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			string returnValue = obj.GetWordAtCharacterIndex(characterIndex);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads a Vector3 from argument 2 and pushes the string returned by GetUrlAtPosition.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetUrlAtPosition(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector3 worldPosition; 
			worldPosition = default(UnityEngine.Vector3); 
			UnityEngine.Vector3 worldPosition_this; 
			worldPosition_this = default(UnityEngine.Vector3); 
			worldPosition_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2); 
			worldPosition = worldPosition_this;
			string returnValue = obj.GetUrlAtPosition(worldPosition);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads a Vector2 from argument 2 and pushes the string from the Vector2 overload of
        /// GetUrlAtPosition.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetUrlAtPosition_2(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			UnityEngine.Vector2 localPosition; 
			localPosition = default(UnityEngine.Vector2); 
			UnityEngine.Vector2 localPosition_this; 
			localPosition_this = default(UnityEngine.Vector2); 
			localPosition_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2); 
			localPosition = localPosition_this;
			string returnValue = obj.GetUrlAtPosition(localPosition);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads the index from argument 2 and pushes the string from GetUrlAtCharacterIndex.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetUrlAtCharacterIndex(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int characterIndex=(int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			string returnValue = obj.GetUrlAtCharacterIndex(characterIndex);
			LuaInterface.LuaDLL.lua_pushstring(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Argument 3 is the integer value of a UnityEngine.KeyCode, cast without a range check.
        /// Together with the integer currentIndex, it selects the third GetCharacterIndex overload.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetCharacterIndex_3(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int currentIndex=(int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			UnityEngine.KeyCode key=(UnityEngine.KeyCode)LuaInterface.LuaDLL.lua_tointeger(L, 3);
			int returnValue = obj.GetCharacterIndex(currentIndex,key);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Takes six arguments after the label. start and end are integers; caret and highlight are
        /// UIGeometry objects, where nil gives null; caretColor and highlightColor are Color
        /// objects, where nil gives default(Color). Nothing is pushed back.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int PrintOverlay(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			int start=(int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			int end=(int)LuaInterface.LuaDLL.lua_tointeger(L, 3);
			UIGeometry caret = null;
				if (!LuaInterface.LuaDLL.lua_isnil(L, 4)){
					caret = (UIGeometry)LuaInterface.Funcs.GetObj(L, 4); 
				}else
					caret = null;
			
			UIGeometry highlight = null;
				if (!LuaInterface.LuaDLL.lua_isnil(L, 5)){
					highlight = (UIGeometry)LuaInterface.Funcs.GetObj(L, 5); 
				}else
					highlight = null;
			
			UnityEngine.Color caretColor = default(UnityEngine.Color);
				if (!LuaInterface.LuaDLL.lua_isnil(L, 6)){
					caretColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 6); 
				}else
					caretColor = default(UnityEngine.Color);
			
			UnityEngine.Color highlightColor = default(UnityEngine.Color);
				if (!LuaInterface.LuaDLL.lua_isnil(L, 7)){
					highlightColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 7); 
				}else
					highlightColor = default(UnityEngine.Color);
			
			obj.PrintOverlay(start,end,caret,highlight,caretColor,highlightColor);
			return 0;
		}

        /// <summary>
        /// Copies three Lua array tables into new BetterList instances: vertices from argument 2,
        /// UVs from 3 and colors from 4. It then calls OnFill on the label. Entries the call adds
        /// to or changes in these lists are not copied back into the Lua tables, and Lua receives
        /// no return value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnFill(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			BetterList<UnityEngine.Vector3> verts=null;
			verts=new BetterList<UnityEngine.Vector3>();
			// lua_objlen gives the length of the table's sequence, and 0 for nil, so a missing
			// argument becomes an empty list.
			int objweaponupgrade_lenverts=LuaInterface.LuaDLL.lua_objlen(L, 2);
			for (int objweaponupgrade_ivverts =0;objweaponupgrade_ivverts<objweaponupgrade_lenverts;objweaponupgrade_ivverts++){
			UnityEngine.Vector3 objweaponupgrade_jverts;
			objweaponupgrade_jverts = default(UnityEngine.Vector3); 
			// Pushing ivverts+1 and calling lua_gettable(L, 2) fetches t[i+1] onto the top,
			// mapping the 0-based C# counter to Lua's 1-based keys. A three-element table is read
			// at keys 1, 2 and 3.
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivverts+1);
			LuaInterface.LuaDLL.lua_gettable(L, 2);
			UnityEngine.Vector3 objweaponupgrade_verts_this; 
			objweaponupgrade_verts_this = default(UnityEngine.Vector3); 
			objweaponupgrade_verts_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, -1); 
			objweaponupgrade_jverts = objweaponupgrade_verts_this;
			// Popping the fetched element keeps the stack height the same on every iteration.
			// Without it each element would stay on the stack, and a long table could use up the
			// free slots a C function is given.
			LuaInterface.LuaDLL.lua_pop(L,1);
			verts.Add(objweaponupgrade_jverts);
			}

			BetterList<UnityEngine.Vector2> uvs=null;
			uvs=new BetterList<UnityEngine.Vector2>();
			// The UV list is filled the same way from argument 3, but each entry is read with
			// ReadVector2FromLua.
			int objweaponupgrade_lenuvs=LuaInterface.LuaDLL.lua_objlen(L, 3);
			for (int objweaponupgrade_ivuvs =0;objweaponupgrade_ivuvs<objweaponupgrade_lenuvs;objweaponupgrade_ivuvs++){
			UnityEngine.Vector2 objweaponupgrade_juvs;
			objweaponupgrade_juvs = default(UnityEngine.Vector2); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivuvs+1);
			LuaInterface.LuaDLL.lua_gettable(L, 3);
			UnityEngine.Vector2 objweaponupgrade_uvs_this; 
			objweaponupgrade_uvs_this = default(UnityEngine.Vector2); 
			objweaponupgrade_uvs_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, -1); 
			objweaponupgrade_juvs = objweaponupgrade_uvs_this;
			LuaInterface.LuaDLL.lua_pop(L,1);
			uvs.Add(objweaponupgrade_juvs);
			}

			BetterList<UnityEngine.Color> cols=null;
			cols=new BetterList<UnityEngine.Color>();
			// Color entries are read from argument 4 as objects, not vectors.
			int objweaponupgrade_lencols=LuaInterface.LuaDLL.lua_objlen(L, 4);
			for (int objweaponupgrade_ivcols =0;objweaponupgrade_ivcols<objweaponupgrade_lencols;objweaponupgrade_ivcols++){
			UnityEngine.Color objweaponupgrade_jcols;
			objweaponupgrade_jcols = default(UnityEngine.Color); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivcols+1);
			LuaInterface.LuaDLL.lua_gettable(L, 4);
				// A nil entry within the reported length gives default(Color). Any other value
				// must unbox as Color.
				if (!LuaInterface.LuaDLL.lua_isnil(L, -1)){
					objweaponupgrade_jcols = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, -1); 
				}else
					objweaponupgrade_jcols = default(UnityEngine.Color);
			// Pops the fetched color so the stack height returns to where it was before this
			// iteration.
			LuaInterface.LuaDLL.lua_pop(L, 1);
			cols.Add(objweaponupgrade_jcols);
			}

			// The three lists are passed in the order vertices, UVs, colors, matching argument
			// positions 2, 3 and 4.
			obj.OnFill(verts,uvs,cols);
			return 0;
		}

        /// <summary>
        /// Builds the vertex list from argument 2 the same way as OnFill and reads start from
        /// argument 3. It pushes the Vector2 returned by ApplyOffset as the single result, and
        /// changes to the list stay on the C# side.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ApplyOffset(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			BetterList<UnityEngine.Vector3> verts=null;
			verts=new BetterList<UnityEngine.Vector3>();
			int objweaponupgrade_lenverts=LuaInterface.LuaDLL.lua_objlen(L, 2);
			for (int objweaponupgrade_ivverts =0;objweaponupgrade_ivverts<objweaponupgrade_lenverts;objweaponupgrade_ivverts++){
			UnityEngine.Vector3 objweaponupgrade_jverts;
			objweaponupgrade_jverts = default(UnityEngine.Vector3); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivverts+1);
			LuaInterface.LuaDLL.lua_gettable(L, 2);
			UnityEngine.Vector3 objweaponupgrade_verts_this; 
			objweaponupgrade_verts_this = default(UnityEngine.Vector3); 
			objweaponupgrade_verts_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, -1); 
			objweaponupgrade_jverts = objweaponupgrade_verts_this;
			LuaInterface.LuaDLL.lua_pop(L,1);
			verts.Add(objweaponupgrade_jverts);
			}

			int start=(int)LuaInterface.LuaDLL.lua_tointeger(L, 3);
			UnityEngine.Vector2 returnValue = obj.ApplyOffset(verts,start);
			LuaInterface.LuaStatic.WriteVector2ToLua(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Reads three lists from arguments 2 to 4 the same way as OnFill. start and end come from
        /// arguments 5 and 6 as integers, and alpha and fade from 7 and 8 as doubles narrowed to
        /// float. As with OnFill, the lists exist only for this call and Lua gets no return values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ApplyShadow(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			BetterList<UnityEngine.Vector3> verts=null;
			verts=new BetterList<UnityEngine.Vector3>();
			int objweaponupgrade_lenverts=LuaInterface.LuaDLL.lua_objlen(L, 2);
			for (int objweaponupgrade_ivverts =0;objweaponupgrade_ivverts<objweaponupgrade_lenverts;objweaponupgrade_ivverts++){
			UnityEngine.Vector3 objweaponupgrade_jverts;
			objweaponupgrade_jverts = default(UnityEngine.Vector3); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivverts+1);
			LuaInterface.LuaDLL.lua_gettable(L, 2);
			UnityEngine.Vector3 objweaponupgrade_verts_this; 
			objweaponupgrade_verts_this = default(UnityEngine.Vector3); 
			objweaponupgrade_verts_this = LuaInterface.LuaStatic.ReadVector3FromLua(L, -1); 
			objweaponupgrade_jverts = objweaponupgrade_verts_this;
			LuaInterface.LuaDLL.lua_pop(L,1);
			verts.Add(objweaponupgrade_jverts);
			}

			BetterList<UnityEngine.Vector2> uvs=null;
			uvs=new BetterList<UnityEngine.Vector2>();
			int objweaponupgrade_lenuvs=LuaInterface.LuaDLL.lua_objlen(L, 3);
			for (int objweaponupgrade_ivuvs =0;objweaponupgrade_ivuvs<objweaponupgrade_lenuvs;objweaponupgrade_ivuvs++){
			UnityEngine.Vector2 objweaponupgrade_juvs;
			objweaponupgrade_juvs = default(UnityEngine.Vector2); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivuvs+1);
			LuaInterface.LuaDLL.lua_gettable(L, 3);
			UnityEngine.Vector2 objweaponupgrade_uvs_this; 
			objweaponupgrade_uvs_this = default(UnityEngine.Vector2); 
			objweaponupgrade_uvs_this = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, -1); 
			objweaponupgrade_juvs = objweaponupgrade_uvs_this;
			LuaInterface.LuaDLL.lua_pop(L,1);
			uvs.Add(objweaponupgrade_juvs);
			}

			BetterList<UnityEngine.Color> cols=null;
			cols=new BetterList<UnityEngine.Color>();
			int objweaponupgrade_lencols=LuaInterface.LuaDLL.lua_objlen(L, 4);
			for (int objweaponupgrade_ivcols =0;objweaponupgrade_ivcols<objweaponupgrade_lencols;objweaponupgrade_ivcols++){
			UnityEngine.Color objweaponupgrade_jcols;
			objweaponupgrade_jcols = default(UnityEngine.Color); 
			LuaInterface.LuaDLL.lua_pushinteger(L, objweaponupgrade_ivcols+1);
			LuaInterface.LuaDLL.lua_gettable(L, 4);
				if (!LuaInterface.LuaDLL.lua_isnil(L, -1)){
					objweaponupgrade_jcols = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, -1); 
				}else
					objweaponupgrade_jcols = default(UnityEngine.Color);
			LuaInterface.LuaDLL.lua_pop(L, 1);
			cols.Add(objweaponupgrade_jcols);
			}

			// These scalar reads come after the table loops, which leave the stack height
			// unchanged, so absolute indices 5 to 8 still point at the caller's arguments.
			int start=(int)LuaInterface.LuaDLL.lua_tointeger(L, 5);
			int end=(int)LuaInterface.LuaDLL.lua_tointeger(L, 6);
			float alpha=(float)LuaInterface.LuaDLL.lua_tonumber(L, 7);
			float fade=(float)LuaInterface.LuaDLL.lua_tonumber(L, 8);
			obj.ApplyShadow(verts,uvs,cols,start,end,alpha,fade);
			return 0;
		}

        /// <summary>
        /// Reads argument 2 with lua_tostring and pushes the integer from CalculateOffsetToFit.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int CalculateOffsetToFit(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			string text=LuaInterface.LuaDLL.lua_tostring(L, 2);
			int returnValue = obj.CalculateOffsetToFit(text);
			LuaInterface.LuaDLL.lua_pushinteger(L, returnValue);
			return 1;
		}

        /// <summary>
        /// Calls SetCurrentProgress on the label with no further arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetCurrentProgress(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.SetCurrentProgress();
			return 0;
		}

        /// <summary>
        /// Calls SetCurrentPercent on the label with no further arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetCurrentPercent(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.SetCurrentPercent();
			return 0;
		}

        /// <summary>
        /// Calls SetCurrentSelection on the label with no further arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetCurrentSelection(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.SetCurrentSelection();
			return 0;
		}

        /// <summary>
        /// Calls UpdateNGUIText on the label with no further arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int UpdateNGUIText(System.IntPtr L) {
			UILabel obj = LuaInterface.Funcs.GetObj(L, 1) as UILabel;
            if (obj == null) { LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1; }
			obj.UpdateNGUIText();
			return 0;
		}

        /// <summary>
        /// Checks the shared objs map directly instead of going through Funcs.GetObj, so a label
        /// that is gone reports true instead of raising the nullobj call error. A userdata whose
        /// address is not a key pushes true, and one whose entry holds a live label pushes false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L) {
			// The userdata's address, widened to long by ToInt64, is the key into objs.
			System.IntPtr source = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			UILabel jsobjs = null;
			object jsret = null;
			if (objs.TryGetValue(source.ToInt64(), out jsret)) {
				// The cast throws InvalidCastException if the entry holds a type other than
				// UILabel. A stored null casts to null and makes the comparison below push true.
				jsobjs = (UILabel)jsret;
                LuaInterface.LuaDLL.lua_pushboolean(L, jsobjs == null);
			} else {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
	}
}
