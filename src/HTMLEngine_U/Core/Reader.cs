/*
 * Text drawing settings for the HTML reader. Decoration and font style are flag sets combined with
 * bitwise OR, while effect, horizontal alignment and vertical alignment each hold one choice.
 */
using System;
using HTMLEngine;
using UnityEngine;
using Object = UnityEngine.Object;

namespace HTMLEngine.Core
{
    [Flags]
    internal enum DrawTextDeco
    {
        None = 0x00,
        Underline = 0x01,
        Strike = 0x02
    }

    public enum DrawTextEffect
    {
        None,
        Shadow,
        Outline
    }

    /// <summary>
    /// Bold | Italic gives 0x03; Underline and Strike use different bits here than in DrawTextDeco,
    /// so values do not carry over between the two enums.
    /// </summary>
    [Flags]
    internal enum FontStyle
    {
        Normal = 0x00,
        Bold = 0x01,
        Italic = 0x02,
        Underline = 0x04,
        Strike = 0x08
    }

    // 返回true表示readString不需要从下一行开始读取。返回false表示这已是一行的末尾。
    internal delegate bool ReaderDelegate(Reader reader);

    internal enum TextAlign
    {
        Left,
        Right,
        Center,
        Justify
    }

    internal enum VertAlign
    {
        Top,
        Middle,
        Bottom
    }
}
