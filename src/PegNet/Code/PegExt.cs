/*
 * Builds parsing-expression-grammar patterns through the Peg factory methods and matches them
 * against a string with an explicit stack machine instead of recursion. Each pattern object tells
 * the engine three things: where its children start, which child runs next given the last child's
 * result, and, for terminals, how far it consumes at an offset. MatchState drives the loop. It
 * keeps the reading position, a stack of frames that each hold the state to restore on failure,
 * and two capture lists. One list is returned in the result and processed later by the caller; the
 * other is processed during matching whenever a MatchTimeMaster pattern completes. Dynamic
 * placeholders must be bound to a real pattern by a match-time captor before the engine reaches
 * them.
 */
using System;

namespace PegNet
{
    /// <summary>
    /// Public entry point. Each factory returns a new pattern object, except Empty, which hands out
    /// one shared instance, and the zero-count cases of Repeat and RepeatInRange, which map to that
    /// same instance.
    /// </summary>
    public static class Peg
    {
        /// <summary>
        /// Creates a new MatchState for each call, so dynamic bindings and captures never carry
        /// over between matches. Matching starts at offset 0 and need not consume the whole
        /// subject. Returns null when the root pattern fails; otherwise the result holds the end
        /// position and the recorded captures, which run only when ProcessCapture is called.
        /// </summary>
        public static IMatchResult Match(Pattern rootPattern, string subject, object matchTimeProcessParam)
        {
            Implement.MatchState matchState = new Peg.Implement.MatchState(rootPattern, subject, matchTimeProcessParam);
            return matchState.Match();
        }

        /// <summary>
        /// Matches at any offset and consumes nothing.
        /// </summary>
        public static Pattern Empty()
        {
            return Implement.MakePattern_Empty();
        }

        /// <summary>
        /// Matches the exact string at the current position; an empty string always succeeds
        /// without moving, and null is rejected by the constructor.
        /// </summary>
        public static Pattern Plain(string plainString)
        {
            return Implement.MakePattern_Plain(plainString);
        }

        /// <summary>
        /// Consumes exactly characterCount characters of any value and fails if fewer remain; a
        /// count of 0 always matches, and a negative count is rejected by the constructor.
        /// </summary>
        public static Pattern Any(int characterCount)
        {
            return Implement.MakePattern_Any(characterCount);
        }

        /// <summary>
        /// Matches one character c with min &lt;= c &lt;= max, both ends inclusive; when min is
        /// greater than max no character can match.
        /// </summary>
        public static Pattern CharRange(char min, char max)
        {
            return Implement.MakePattern_CharRange(min, max);
        }

        /// <summary>
        /// Matches one character found anywhere in charSet, so order and repeats in the string make
        /// no difference; an empty set never matches.
        /// </summary>
        public static Pattern CharSet(string charSet)
        {
            return Implement.MakePattern_CharSet(charSet);
        }

        /// <summary>
        /// The delegate receives the subject and offset and returns the end offset of its match, or
        /// a negative value to fail; an end offset below the start offset throws PatternException
        /// during matching.
        /// </summary>
        public static Pattern CustomTerminal(TerminalPatternMatchFunc isMatchFunc)
        {
            return Implement.MakePattern_CustomTerminal(isMatchFunc);
        }

        /// <summary>
        /// Wraps a pattern without changing what it matches, giving it a frame of its own so a
        /// captor can be attached without touching the inner pattern.
        /// </summary>
        public static Pattern Identity(Pattern innerPattern)
        {
            return Implement.MakePattern_Identity(innerPattern);
        }

        /// <summary>
        /// The captor is set on the new wrapper, not on innerPattern, so the same inner pattern can
        /// be reused elsewhere without it.
        /// </summary>
        public static Pattern Identity(Pattern innerPattern, ICaptor captor)
        {
            Pattern p = Implement.MakePattern_Identity(innerPattern);
            p.Captor = captor;
            return p;
        }

        /// <summary>
        /// Requires exactly count consecutive matches, otherwise fails and restores the position. A
        /// count of 0 becomes Empty because Pattern_Repeat accepts only counts above zero; negative
        /// counts still reach the constructor and are rejected there.
        /// </summary>
        public static Pattern Repeat(Pattern innerPattern, int count)
        {
            if (count == 0)
            {
                return Empty();
            }
            return Implement.MakePattern_Repeat(innerPattern, count);
        }

        /// <summary>
        /// Greedy: repeats the inner pattern until it fails, then succeeds if at least leastCount
        /// matches happened. It never gives back a repetition to let a later pattern match.
        /// </summary>
        public static Pattern RepeatAtLeast(Pattern innerPattern, int leastCount)
        {
            return Implement.MakePattern_RepeatAtLeast(innerPattern, leastCount);
        }

        /// <summary>
        /// Greedy repetition between minCount and maxCount. The 0..0 case becomes Empty because the
        /// range pattern always tries the inner pattern once before comparing with maxCount, which
        /// would consume one repetition. A maxCount below minCount is rejected by the constructor.
        /// </summary>
        public static Pattern RepeatInRange(Pattern innerPattern, int minCount, int maxCount)
        {
            if (minCount == 0 && maxCount == 0)
            {
                return Empty();
            }
            return Implement.MakePattern_RepeatInRange(innerPattern, minCount, maxCount);
        }

        /// <summary>
        /// A 0..mostCount range, so mostCount 0 yields Empty.
        /// </summary>
        public static Pattern RepeatAtMost(Pattern innerPattern, int mostCount)
        {
            return RepeatInRange(innerPattern, 0, mostCount);
        }

        /// <summary>
        /// Matches firstPattern, then secondPattern from where the first stopped; if either fails,
        /// the sequence fails and the position returns to where it began.
        /// </summary>
        public static Pattern Sequence(Pattern firstPattern, Pattern secondPattern)
        {
            return Implement.MakePattern_Sequence(firstPattern, secondPattern);
        }

        /// <summary>
        /// Sequence over a non-empty array; a null array, null elements and an empty array are
        /// rejected. The array is stored as given, not copied, so later changes to it change the
        /// pattern.
        /// </summary>
        public static Pattern MultiSequence(params Pattern[] subPatterns)
        {
            return Implement.MakePattern_MultiSequence(subPatterns);
        }

        /// <summary>
        /// Tries firstPattern and, only if it fails, tries secondPattern from the same start; once
        /// one succeeds the choice is settled and is not revisited if a following pattern fails.
        /// </summary>
        public static Pattern OrderedChoice(Pattern firstPattern, Pattern secondPattern)
        {
            return Implement.MakePattern_OrderedChoice(firstPattern, secondPattern);
        }

        /// <summary>
        /// Tries each alternative in array order from the same start until one matches, and fails
        /// if all fail.
        /// </summary>
        public static Pattern MultiOrderedChoice(params Pattern[] subPatterns)
        {
            return Implement.MakePattern_MultiOrderedChoice(subPatterns);
        }

        /// <summary>
        /// Positive lookahead: succeeds when the inner pattern matches, but always returns to its
        /// start position, and ordinary captures made inside it are not recorded.
        /// </summary>
        public static Pattern Predict(Pattern innerPattern)
        {
            return Implement.MakePattern_Predict(innerPattern);
        }

        /// <summary>
        /// Negative lookahead: succeeds exactly when the inner pattern fails, and consumes no input
        /// either way.
        /// </summary>
        public static Pattern Not(Pattern innerPattern)
        {
            return Implement.MakePattern_Not(innerPattern);
        }

        /// <summary>
        /// Runs controlPattern. If it matches, thenPattern continues from where control stopped;
        /// otherwise elsePattern runs from the branch's start. A failing thenPattern fails the
        /// branch and does not fall back to elsePattern.
        /// </summary>
        public static Pattern Branch(Pattern controlPattern, Pattern thenPattern, Pattern elsePattern)
        {
            return Implement.MakePattern_Branch(controlPattern, thenPattern, elsePattern);
        }

        /// <summary>
        /// Returns a placeholder whose target is set later through IPatternProxy.To, so a pattern
        /// can contain itself; matching through it before the target is set throws
        /// PatternException.
        /// </summary>
        public static IPatternProxy Proxy()
        {
            return Implement.MakePattern_Proxy();
        }

        /// <summary>
        /// Marks a point where the match-time captures made inside the inner pattern are processed
        /// as soon as it matches; a judger, if set, can then still reject the match.
        /// </summary>
        public static Pattern MatchTimeMaster(Pattern innerPattern)
        {
            return Implement.MakePattern_MatchTimeMaster(innerPattern);
        }

        /// <summary>
        /// With only a judger, the master processes the match-time captures nested in it and asks
        /// the judger, but records no capture of its own.
        /// </summary>
        public static Pattern MatchTimeMaster(Pattern innerPattern, IMatchTimeJudger judger)
        {
            Pattern p = Implement.MakePattern_MatchTimeMaster(innerPattern);
            p.MatchTimeJudger = judger;
            return p;
        }

        /// <summary>
        /// The master's own captor is processed last among the match-time captures inside it, so
        /// when the judger runs, ICaptorState.Capture returns the master's whole span and
        /// Environment is null.
        /// </summary>
        public static Pattern MatchTimeMaster(Pattern innerPattern, ICaptor captor, IMatchTimeJudger judger)
        {
            Pattern p = Implement.MakePattern_MatchTimeMaster(innerPattern);
            p.Captor = captor;
            p.MatchTimeJudger = judger;
            return p;
        }

        /// <summary>
        /// Records a match-time capture for the inner pattern that is processed only when an
        /// enclosing MatchTimeMaster matches; with no such master it is never processed. Without a
        /// captor it behaves like Identity.
        /// </summary>
        public static Pattern MatchTime(Pattern innerPattern)
        {
            return Implement.MakePattern_MatchTime(innerPattern);
        }

        public static Pattern MatchTime(Pattern innerPattern, ICaptor captor)
        {
            Pattern p = Implement.MakePattern_MatchTime(innerPattern);
            p.Captor = captor;
            return p;
        }

        /// <summary>
        /// Returns a placeholder that must be bound with ICaptorState.SetMatchTimeDynamicPattern
        /// during the same match before the engine reaches it; reaching an unbound placeholder
        /// throws PatternException.
        /// </summary>
        public static Pattern Dynamic()
        {
            return Implement.MakePattern_Dynamic();
        }

        /// <summary>
        /// Holds the concrete pattern classes and the matching engine; as a private nested class it
        /// keeps them out of the public surface, which exposes only Pattern, IPatternProxy and
        /// IMatchResult.
        /// </summary>
        private static class Implement
        {
            public static Pattern MakePattern_Empty()
            {
                return Pattern_Empty.Instance;
            }

            public static Pattern MakePattern_Plain(string plainString)
            {
                return new Pattern_Plain(plainString);
            }

            public static Pattern MakePattern_Any(int characterCount)
            {
                return new Pattern_Any(characterCount);
            }

            public static Pattern MakePattern_CharRange(char min, char max)
            {
                return new Pattern_CharRange(min, max);
            }

            public static Pattern MakePattern_CharSet(string charSet)
            {
                return new Pattern_CharSet(charSet);
            }

            public static Pattern MakePattern_CustomTerminal(TerminalPatternMatchFunc isMatchFunc)
            {
                return new Pattern_CustomTerminal(isMatchFunc);
            }

            public static Pattern MakePattern_Identity(Pattern innerPattern)
            {
                return new Pattern_Identity(innerPattern);
            }

            public static Pattern MakePattern_Repeat(Pattern innerPattern, int count)
            {
                return new Pattern_Repeat(innerPattern, count);
            }

            public static Pattern MakePattern_RepeatAtLeast(Pattern innerPattern, int leastCount)
            {
                return new Pattern_RepeatAtLeast(innerPattern, leastCount);
            }

            public static Pattern MakePattern_RepeatInRange(Pattern innerPattern, int minCount, int maxCount)
            {
                return new Pattern_RepeatInRange(innerPattern, minCount, maxCount);
            }

            public static Pattern MakePattern_Sequence(Pattern firstPattern, Pattern secondPattern)
            {
                return new Pattern_Sequence(firstPattern, secondPattern);
            }

            public static Pattern MakePattern_MultiSequence(Pattern[] subPatterns)
            {
                return new Pattern_MultiSequence(subPatterns);
            }

            public static Pattern MakePattern_OrderedChoice(Pattern firstPattern, Pattern secondPattern)
            {
                return new Pattern_OrderedChoice(firstPattern, secondPattern);
            }

            public static Pattern MakePattern_MultiOrderedChoice(Pattern[] subPatterns)
            {
                return new Pattern_MultiOrderedChoice(subPatterns);
            }

            public static Pattern MakePattern_Predict(Pattern innerPattern)
            {
                return new Pattern_Predict(innerPattern);
            }

            public static Pattern MakePattern_Not(Pattern innerPattern)
            {
                return new Pattern_Not(innerPattern);
            }

            public static Pattern MakePattern_Branch(Pattern controlPattern, Pattern thenPattern, Pattern elsePattern)
            {
                return new Pattern_Branch(controlPattern, thenPattern, elsePattern);
            }

            public static IPatternProxy MakePattern_Proxy()
            {
                return new Pattern_Proxy();
            }

            public static Pattern MakePattern_MatchTimeMaster(Pattern innerPattern)
            {
                return new Pattern_MatchTimeMaster(innerPattern);
            }

            public static Pattern MakePattern_MatchTime(Pattern innerPattern)
            {
                return new Pattern_MatchTime(innerPattern);
            }

            public static Pattern MakePattern_Dynamic()
            {
                return new Pattern_Dynamic();
            }

            /// <summary>
            /// Runs one match with the same steps as Peg.Match.
            /// </summary>
            public static IMatchResult Match(Pattern rootPattern, string subject, object matchTimeProcessParam)
            {
                MatchState matchState = new MatchState(rootPattern, subject, matchTimeProcessParam);
                return matchState.Match();
            }

            /// <summary>
            /// Base for patterns that consume input by themselves. The engine calls only
            /// MatchTerminal on these, so the child-walking members are sealed to throw. Style is
            /// sealed to Normal because PushNewPattern rejects terminals of any other style.
            /// </summary>
            public abstract class Pattern_TerminalBase : Pattern
            {
                protected Pattern_TerminalBase()
                {
                }

                internal sealed override PatternStyle Style
                {
                    get { return PatternStyle.Normal; }
                }

                internal override bool IsTerminal
                {
                    get { return true; }
                }

                internal sealed override int StartMatchChildren(out bool isTailChild)
                {
                    throw new PatternImplementException("should not call this function");
                }

                internal sealed override Pattern GetChild(int index)
                {
                    throw new PatternImplementException("should not call this function");
                }

                internal sealed override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    throw new PatternImplementException("should not call this function");
                }
            }

            /// <summary>
            /// Base for composite patterns of Normal style. The engine walks them through
            /// StartMatchChildren, GetChild and MatchNextChild and never calls MatchTerminal.
            /// </summary>
            public abstract class Pattern_NoneTerminalBase : Pattern
            {
                protected Pattern_NoneTerminalBase()
                {
                }

                internal sealed override PatternStyle Style
                {
                    get { return PatternStyle.Normal; }
                }

                internal override bool IsTerminal
                {
                    get { return false; }
                }

                internal sealed override int MatchTerminal(string subject, int offset)
                {
                    throw new PatternImplementException("should not call this function");
                }
            }

            /// <summary>
            /// Composite base that leaves Style to the subclass, for the patterns the engine treats
            /// specially: Rewind, MatchTimeMaster, MatchTime and Dynamic.
            /// </summary>
            public abstract class Pattern_SpecialNoneTerminalBase : Pattern
            {
                protected Pattern_SpecialNoneTerminalBase()
                {
                }

                internal override bool IsTerminal
                {
                    get { return false; }
                }

                internal sealed override int MatchTerminal(string subject, int offset)
                {
                    throw new PatternImplementException("should not call this function");
                }
            }

            /// <summary>
            /// Single-child wrapper whose result is its child's result. The child is started as a
            /// tail child, so the engine may drop this frame while the child runs when
            /// CanRemovedAsTail allows it.
            /// </summary>
            public abstract class Pattern_IdentityBase : Pattern_SpecialNoneTerminalBase
            {
                private Pattern m_innerPattern;

                public Pattern_IdentityBase(Pattern innerPattern)
                {
                    ParameterChecker.CheckNotNull(innerPattern, 1);

                    m_innerPattern = innerPattern;
                }

                internal override sealed int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = true;
                    return 0;
                }

                internal override sealed Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                internal override sealed int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    // The child's result passes through unchanged; -1 tells the engine there is no
                    // further child.
                    isMatch = previousMatchResult;
                    return -1;
                }
            }

            #region Implementation - Pattern

            /// <summary>
            /// Empty pattern
            /// it can match any text, and it will never move cursor
            /// </summary>
            public sealed class Pattern_Empty : Pattern_TerminalBase
            {
                public Pattern_Empty()
                {
                }

                /// <summary>
                /// Shared instance returned by Peg.Empty and by the zero-count cases of Repeat and
                /// RepeatInRange.
                /// </summary>
                public static Pattern_Empty Instance
                {
                    get { return m_instance; }
                }

                /// <summary>
                /// Succeeds by returning the same offset, so it consumes nothing.
                /// </summary>
                internal override int MatchTerminal(string subject, int offset)
                {
                    return offset;
                }

                private static Pattern_Empty m_instance = new Pattern_Empty();
            }

            /// <summary>
            /// Plain string matcher
            /// </summary>
            public sealed class Pattern_Plain : Pattern_TerminalBase
            {
                private string m_plainString;

                public Pattern_Plain(string plainString)
                {
                    ParameterChecker.CheckNotNull(plainString, 1);

                    m_plainString = plainString;
                }

                /// <summary>
                /// Bounds check first, so the subject slice never reaches past the end; for example
                /// "abc" at offset 3 of a 5-character subject needs 3 + 3 = 6 &gt; 5 and fails at
                /// once.
                /// </summary>
                internal override int MatchTerminal(string subject, int offset)
                {
                    if ((offset + m_plainString.Length) > subject.Length)
                    {
                        return -1;
                    }
                    // Compares the pattern with the same-length slice of the subject at offset; on
                    // equality the end is offset plus the length, e.g. "ab" at offset 2 of "xxab"
                    // returns 4.
                    Substring plainSubstring = new Substring(m_plainString, 0, m_plainString.Length);
                    Substring subjectSubstring = new Substring(subject, offset, m_plainString.Length);
                    if (plainSubstring.Equals(subjectSubstring))
                    {
                        return offset + m_plainString.Length;
                    }
                    return -1;
                }
            }

            /// <summary>
            /// Any character pattern
            /// </summary>
            public sealed class Pattern_Any : Pattern_TerminalBase
            {
                private int m_characterCount;

                public Pattern_Any(int characterCount)
                {
                    ParameterChecker.CheckNotLessThanZero(characterCount, 1);

                    m_characterCount = characterCount;
                }

                /// <summary>
                /// Succeeds whenever at least m_characterCount characters remain: for a 5-character
                /// subject at offset 3, count 2 returns 5 and count 3 returns -1.
                /// </summary>
                internal override int MatchTerminal(string subject, int offset)
                {
                    if ((offset + m_characterCount) > subject.Length)
                    {
                        return -1;
                    }
                    return offset + m_characterCount;
                }
            }

            /// <summary>
            /// Character range pattern
            /// </summary>
            public sealed class Pattern_CharRange : Pattern_TerminalBase
            {
                private char m_min;
                private char m_max;

                public Pattern_CharRange(char min, char max)
                {
                    m_min = min;
                    m_max = max;
                }

                internal override int MatchTerminal(string subject, int offset)
                {
                    const int charCount = 1;
                    // Fails at the end of the subject, where there is no character to test.
                    if ((offset + charCount) > subject.Length)
                    {
                        return -1;
                    }
                    char validChar = subject[offset];
                    // Compares UTF-16 code units inclusively: 'a'..'z' accepts 'm' and rejects
                    // '{'.
                    if (validChar >= m_min && validChar <= m_max)
                    {
                        return offset + charCount;
                    }
                    return -1;
                }
            }

            /// <summary>
            /// Character set pattern
            /// </summary>
            public sealed class Pattern_CharSet : Pattern_TerminalBase
            {
                private string m_charSet;

                public Pattern_CharSet(string charSet)
                {
                    ParameterChecker.CheckNotNull(charSet, 1);

                    m_charSet = charSet;
                }

                internal override int MatchTerminal(string subject, int offset)
                {
                    const int charCount = 1;
                    if ((offset + charCount) > subject.Length)
                    {
                        return -1;
                    }
                    char validChar = subject[offset];
                    // A membership test only, so the sets "abc" and "cba" behave the same.
                    if (m_charSet.IndexOf(validChar) >= 0)
                    {
                        return offset + charCount;
                    }
                    return -1;
                }
            }

            /// <summary>
            /// Custom terminal pattern
            /// </summary>
            public sealed class Pattern_CustomTerminal : Pattern_TerminalBase
            {
                private TerminalPatternMatchFunc m_isMatchFunc;

                public Pattern_CustomTerminal(TerminalPatternMatchFunc isMatchFunc)
                {
                    ParameterChecker.CheckNotNull(isMatchFunc, 1);

                    m_isMatchFunc = isMatchFunc;
                }

                internal override int MatchTerminal(string subject, int offset)
                {
                    // A negative return is passed on as failure. A non-negative value below offset
                    // would move the reading cursor backward, so it throws PatternException
                    // instead.
                    int ret = m_isMatchFunc(subject, offset);
                    if (ret >= 0 && ret < offset)
                    {
                        throw new PatternException("reading cursor must not move backward");
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Identity pattern
            /// </summary>
            public sealed class Pattern_Identity : Pattern_IdentityBase
            {
                public Pattern_Identity(Pattern innerPattern)
                    : base(innerPattern)
                {
                }

                /// <summary>
                /// Normal style means a captor on this wrapper is recorded in the ordinary capture
                /// list.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.Normal; }
                }
            }

            /// <summary>
            /// Repeat pattern, fixed count
            /// </summary>
            public sealed class Pattern_Repeat : Pattern_NoneTerminalBase
            {
                private Pattern m_innerPattern;
                private int m_count;

                public Pattern_Repeat(Pattern innerPattern, int count)
                {
                    ParameterChecker.CheckNotNull(innerPattern, 1);
                    ParameterChecker.CheckGreaterThanZero(count, 2);

                    m_innerPattern = innerPattern;
                    m_count = count;
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                /// <summary>
                /// previousChild is the index of the repetition that just ended, counting from 0,
                /// so after a success newChild is the number of matches so far. With m_count 3,
                /// matches at indexes 0, 1 and 2 end with newChild 3 and the pattern succeeds. Any
                /// failed repetition fails the whole pattern.
                /// </summary>
                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        int newChild = previousChild + 1;
                        if (newChild == m_count)
                        {
                            isMatch = true;
                            return -1;
                        }
                        else
                        {
                            // Repetitions are never tail children, so this frame stays on the
                            // stack to keep the count.
                            isTailChild = false;
                            return previousChild + 1;
                        }
                    }
                    else
                    {
                        isMatch = false;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Repeat pattern, at least
            /// </summary>
            public sealed class Pattern_RepeatAtLeast : Pattern_NoneTerminalBase
            {
                private Pattern m_innerPattern;
                private int m_leastCount;

                public Pattern_RepeatAtLeast(Pattern innerPattern, int leastCount)
                {
                    ParameterChecker.CheckNotNull(innerPattern, 1);
                    ParameterChecker.CheckNotLessThanZero(leastCount, 2);

                    m_innerPattern = innerPattern;
                    m_leastCount = leastCount;
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                /// <summary>
                /// On failure previousChild is the index of the failed attempt, which equals the
                /// number of successes; with m_leastCount 2 and successes at 0 and 1, the failure
                /// at index 2 gives 2 &gt;= 2 and a match. The failed attempt has already restored
                /// its own start, so the pattern ends right after its last success.
                /// </summary>
                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        isTailChild = false;
                        return previousChild + 1;
                    }
                    else
                    {
                        int previousCount = previousChild;
                        isMatch = previousCount >= m_leastCount;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Repeat pattern, count is in some range
            /// </summary>
            public sealed class Pattern_RepeatInRange : Pattern_NoneTerminalBase
            {
                private Pattern m_innerPattern;
                private int m_minCount;
                private int m_maxCount;

                public Pattern_RepeatInRange(Pattern innerPattern, int minCount, int maxCount)
                {
                    ParameterChecker.CheckNotNull(innerPattern, 1);
                    ParameterChecker.CheckNotLessThanZero(minCount, 2);
                    // maxCount must be at least minCount; equal values give a fixed count.
                    ParameterChecker.CheckNotLessThan(maxCount, 3, minCount, 2);

                    m_innerPattern = innerPattern;
                    m_minCount = minCount;
                    m_maxCount = maxCount;
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                /// <summary>
                /// Stops once maxCount matches are made: with minCount 1 and maxCount 3, three
                /// successes end with newChild 3 &gt;= 3 and a match, without a fourth attempt. An
                /// earlier failure succeeds only if the successes so far reach m_minCount.
                /// </summary>
                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        int newChild = previousChild + 1;
                        if (newChild >= m_maxCount)
                        {
                            isMatch = true;
                            return -1;
                        }
                        else
                        {
                            isTailChild = false;
                            return previousChild + 1;
                        }
                    }
                    else
                    {
                        int previousCount = previousChild;
                        isMatch = previousCount >= m_minCount;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Sequence pattern, 2 sub patterns
            /// </summary>
            public sealed class Pattern_Sequence : Pattern_NoneTerminalBase
            {
                private Pattern m_firstPattern;
                private Pattern m_secondPattern;

                public Pattern_Sequence(Pattern firstPattern, Pattern secondPattern)
                {
                    ParameterChecker.CheckNotNull(firstPattern, 1);
                    ParameterChecker.CheckNotNull(secondPattern, 2);

                    m_firstPattern = firstPattern;
                    m_secondPattern = secondPattern;
                }

                /// <summary>
                /// The first child is not a tail child, because its result must come back here
                /// before the second can start.
                /// </summary>
                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    if (index == 0)
                    {
                        return m_firstPattern;
                    }
                    else
                    {
                        return m_secondPattern;
                    }
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        // The second child is a tail child: its result becomes the sequence's
                        // result unchanged, so the engine may drop this frame while it runs.
                        if (previousChild == 0)
                        {
                            isTailChild = true;
                            return 1;
                        }
                        else
                        {
                            isMatch = true;
                            return -1;
                        }
                    }
                    else
                    {
                        // A failed child fails the sequence, and the engine then rewinds to the
                        // sequence's saved position, undoing what the first child consumed.
                        isMatch = false;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Sequence pattern, more sub pattern
            /// </summary>
            public sealed class Pattern_MultiSequence : Pattern_NoneTerminalBase
            {
                private Pattern[] m_subPatterns;

                public Pattern_MultiSequence(Pattern[] subPatterns)
                {
                    ParameterChecker.CheckNotNull(subPatterns, 1);
                    ParameterChecker.CheckArrayNotNull(subPatterns, 1);
                    ParameterChecker.CheckArrayNotEmpty(subPatterns, 1);

                    m_subPatterns = subPatterns;
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    // With one element, the first child is already the last one, so it is a tail
                    // child.
                    isTailChild = (m_subPatterns.Length == 1);
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_subPatterns[index];
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        if ((previousChild + 1) >= m_subPatterns.Length)
                        {
                            isMatch = true;
                            return -1;
                        }
                        else
                        {
                            int newChild = previousChild + 1;
                            // Only the last element is a tail child; with 3 elements, index 2
                            // gives 2 + 1 >= 3.
                            isTailChild = ((newChild + 1) >= m_subPatterns.Length);
                            return newChild;
                        }
                    }
                    else
                    {
                        isMatch = false;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Ordered choice pattern, 2 sub patterns
            /// </summary>
            public sealed class Pattern_OrderedChoice : Pattern_NoneTerminalBase
            {
                private Pattern m_firstPattern;
                private Pattern m_secondPattern;

                public Pattern_OrderedChoice(Pattern firstPattern, Pattern secondPattern)
                {
                    ParameterChecker.CheckNotNull(firstPattern, 1);
                    ParameterChecker.CheckNotNull(secondPattern, 2);

                    m_firstPattern = firstPattern;
                    m_secondPattern = secondPattern;
                }

                /// <summary>
                /// The first alternative is not a tail child, because on failure control must
                /// return here to try the second.
                /// </summary>
                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    if (index == 0)
                    {
                        return m_firstPattern;
                    }
                    else
                    {
                        return m_secondPattern;
                    }
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    // The first success settles the choice and no later alternative is tried.
                    if (previousMatchResult)
                    {
                        isMatch = true;
                        return -1;
                    }
                    else
                    {
                        if (previousChild == 0)
                        {
                            // The failed first alternative has already restored the position, so
                            // the second starts at the same place; its result is the choice's
                            // result, so it is a tail child.
                            isTailChild = true;
                            return 1;
                        }
                        else
                        {
                            isMatch = false;
                            return -1;
                        }
                    }
                }
            }

            /// <summary>
            /// Ordered choice pattern, more sub patterns
            /// </summary>
            public sealed class Pattern_MultiOrderedChoice : Pattern_NoneTerminalBase
            {
                private Pattern[] m_subPatterns;

                public Pattern_MultiOrderedChoice(Pattern[] subPatterns)
                {
                    ParameterChecker.CheckNotNull(subPatterns, 1);
                    ParameterChecker.CheckArrayNotNull(subPatterns, 1);
                    ParameterChecker.CheckArrayNotEmpty(subPatterns, 1);

                    m_subPatterns = subPatterns;
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = (m_subPatterns.Length == 1);
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_subPatterns[index];
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    if (previousMatchResult)
                    {
                        isMatch = true;
                        return -1;
                    }
                    else
                    {
                        // Every alternative has failed, so the choice fails.
                        if ((previousChild + 1) >= m_subPatterns.Length)
                        {
                            isMatch = false;
                            return -1;
                        }
                        else
                        {
                            int newChild = previousChild + 1;
                            // Only the last alternative is a tail child, since only its result is
                            // passed on unchanged.
                            isTailChild = ((newChild + 1) >= m_subPatterns.Length);
                            return newChild;
                        }
                    }
                }
            }

            /// <summary>
            /// Predict pattern
            /// a special pattern, it will headback to previous status
            /// </summary>
            public sealed class Pattern_Predict : Pattern_IdentityBase
            {
                public Pattern_Predict(Pattern innerPattern)
                    : base(innerPattern)
                {
                }

                /// <summary>
                /// Rewind style makes FinishPattern restore the start position whether the inner
                /// pattern matched or not, and keeps ordinary captures from being recorded while it
                /// runs.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.Rewind; }
                }
            }

            /// <summary>
            /// Not pattern
            /// is a special pattern too
            /// </summary>
            public sealed class Pattern_Not : Pattern_SpecialNoneTerminalBase
            {
                private Pattern m_innerPattern;

                public Pattern_Not(Pattern innerPattern)
                {
                    ParameterChecker.CheckNotNull(innerPattern, 1);

                    m_innerPattern = innerPattern;
                }

                /// <summary>
                /// Rewind style, as for Predict: the position is restored afterwards and ordinary
                /// captures inside are not recorded.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.Rewind; }
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    // Not a tail child: the result must be inverted here, so this frame has to
                    // stay on the stack.
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    // The result is the inverse of the child's; -1 ends the pattern.
                    isMatch = !previousMatchResult;
                    return -1;
                }
            }

            /// <summary>
            /// Branch pattern
            /// </summary>
            public sealed class Pattern_Branch : Pattern_NoneTerminalBase
            {
                private Pattern m_controlPattern;
                private Pattern m_matchPattern;
                private Pattern m_elsePattern;

                public Pattern_Branch(Pattern controlPattern, Pattern thenPattern, Pattern elsePattern)
                {
                    ParameterChecker.CheckNotNull(controlPattern, 1);
                    ParameterChecker.CheckNotNull(thenPattern, 2);
                    ParameterChecker.CheckNotNull(elsePattern, 3);

                    m_controlPattern = controlPattern;
                    m_matchPattern = thenPattern;
                    m_elsePattern = elsePattern;
                }

                /// <summary>
                /// The control pattern is never a tail child, since its result picks which child
                /// runs next.
                /// </summary>
                internal override int StartMatchChildren(out bool isTailChild)
                {
                    isTailChild = false;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    if (index == 0)
                    {
                        return m_controlPattern;
                    }
                    else if (index == 1)
                    {
                        return m_matchPattern;
                    }
                    else
                    {
                        return m_elsePattern;
                    }
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    // After control finishes, index 1 or 2 runs as a tail child. A failed control
                    // has already restored the position, so elsePattern starts where the branch
                    // began.
                    if (previousChild == 0)
                    {
                        isTailChild = true;
                        if (previousMatchResult)
                        {
                            return 1;
                        }
                        else
                        {
                            return 2;
                        }
                    }
                    else
                    {
                        // The result of then or else is the branch's result.
                        isMatch = previousMatchResult;
                        return -1;
                    }
                }
            }

            /// <summary>
            /// Proxy pattern, for setting recursion (left recursion is not support, and no check)
            /// </summary>
            public sealed class Pattern_Proxy : Pattern_NoneTerminalBase, IPatternProxy
            {
                private Pattern m_innerPattern;

                public Pattern_Proxy()
                {
                }

                /// <summary>
                /// Set once the target pattern exists; it may be a pattern that contains this
                /// proxy, which is how recursive rules are written.
                /// </summary>
                Pattern IPatternProxy.To
                {
                    get { return m_innerPattern; }
                    set { m_innerPattern = value; }
                }

                /// <summary>
                /// The proxy itself, to be placed inside other patterns.
                /// </summary>
                Pattern IPatternProxy.From
                {
                    get { return this; }
                }

                internal override int StartMatchChildren(out bool isTailChild)
                {
                    // Checked at match time rather than at construction, so a grammar can be built
                    // in any order.
                    if (m_innerPattern == null)
                    {
                        throw new PatternException("can not use before set value");
                    }
                    // The proxy only forwards, so its child is a tail child and this frame can be
                    // dropped when it carries no capture.
                    isTailChild = true;
                    return 0;
                }

                internal override Pattern GetChild(int index)
                {
                    return m_innerPattern;
                }

                internal override int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    isMatch = previousMatchResult;
                    return -1;
                }
            }

            /// <summary>
            /// MatchTimeMaster pattern
            /// </summary>
            public sealed class Pattern_MatchTimeMaster : Pattern_IdentityBase
            {
                public Pattern_MatchTimeMaster(Pattern toPattern)
                    : base(toPattern)
                {
                }

                /// <summary>
                /// Makes the engine push a status item for it, record its captor in the match-time
                /// list, and on success process and clear the match-time captures made since it
                /// began, then consult MatchTimeJudger.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.MatchTimeMaster; }
                }
            }

            /// <summary>
            /// MatchTime pattern
            /// </summary>
            public sealed class Pattern_MatchTime : Pattern_IdentityBase
            {
                public Pattern_MatchTime(Pattern innerPattern)
                    : base(innerPattern)
                {
                }

                /// <summary>
                /// Records its captor in the match-time list without a status item of its own, so
                /// whether it records depends on the innermost enclosing Rewind or MatchTimeMaster
                /// pattern.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.MatchTime; }
                }
            }

            /// <summary>
            /// Dynamic generated pattern
            /// </summary>
            public sealed class Pattern_Dynamic : Pattern_SpecialNoneTerminalBase
            {
                public Pattern_Dynamic()
                {
                }

                /// <summary>
                /// Never pushed itself: PushNewPattern replaces it with the pattern bound in the
                /// dynamic map, so the child-walking members throw.
                /// </summary>
                internal override sealed PatternStyle Style
                {
                    get { return PatternStyle.Dynamic; }
                }

                internal override sealed int StartMatchChildren(out bool isTailChild)
                {
                    throw new PatternImplementException("should not call this method on Dynamic style pattern");
                }

                internal override sealed Pattern GetChild(int index)
                {
                    throw new PatternImplementException("should not call this method on Dynamic style pattern");
                }

                internal override sealed int MatchNextChild(int previousChild, bool previousMatchResult, ref bool isMatch, ref bool isTailChild)
                {
                    throw new PatternImplementException("should not call this method on Dynamic style pattern");
                }
            }

            #endregion

            #region Implementation - MatchState

            /// <summary>
            /// One entry in a capture list. A composite pattern adds a PreProcess entry when it
            /// starts and a PostProcess entry when it matches, so the entries nest like brackets; a
            /// terminal adds both at once.
            /// </summary>
            public struct CaptureItem
            {
                public readonly ICaptor captor;
                public readonly CaptorType type;
                public readonly int beginPos;
                public readonly int endPos;

                public CaptureItem(ICaptor captor, CaptorType type, int beginPos, int endPos)
                {
                    this.captor = captor;
                    this.type = type;
                    this.beginPos = beginPos;
                    this.endPos = endPos;
                }

                public CaptureItem DetermineBeginPos(int newBeginPos)
                {
                    return new CaptureItem(this.captor, this.type, newBeginPos, this.endPos);
                }

                /// <summary>
                /// Returns a copy because the fields are readonly; the caller must write it back
                /// into the list slot.
                /// </summary>
                public CaptureItem DetermineEndPos(int newEndPos)
                {
                    return new CaptureItem(this.captor, this.type, this.beginPos, newEndPos);
                }
            }

            /// <summary>
            /// Returned only for a successful match. It keeps the capture list itself, and each
            /// call to ProcessCapture runs the captors again in recorded order.
            /// </summary>
            public sealed class MatchResult : IMatchResult
            {
                private string m_subject;
                private System.Collections.Generic.List<CaptureItem> m_captorList;
                private int m_endPosition;

                public MatchResult(
                    string subject,
                    System.Collections.Generic.List<CaptureItem> captorList,
                    int endPosition)
                {
                    m_subject = subject;
                    m_captorList = captorList;
                    m_endPosition = endPosition;
                }

                int IMatchResult.EndPosition
                {
                    get { return m_endPosition; }
                }

                void IMatchResult.ProcessCapture(object processParam)
                {
                    // Walks every recorded capture with the parameter given now, not the one
                    // passed when matching.
                    MatchState.ProcessCaptor(m_subject, m_captorList, 0, m_captorList.Count, processParam);
                }

                public override string ToString()
                {
                    return string.Format("MatchResult {{EndPosition = {0}}}", m_endPosition);
                }
            }

            public enum CaptorType
            {
                Invalid = 0,
                PreProcess = 1,
                PostProcess = 2,
            }

            /// <summary>
            /// Sentinel child index meaning a frame has been pushed but its pattern has not started
            /// yet.
            /// </summary>
            public enum PatternStackItemSpIndex
            {
                BeginPattern = -1,
            }

            public struct PatternStackItem
            {
                public readonly Pattern pattern;
                /// <summary>
                /// Index of the child now running, or BeginPattern before the pattern starts.
                /// </summary>
                public readonly int currentChild;
                /// <summary>
                /// Index of this pattern's PreProcess entry in the list for its style, or -1 when
                /// it recorded none; for MatchTimeMaster it is the match-time list length at its
                /// start, even without a captor.
                /// </summary>
                public readonly int preCaptorIndex;
                /// <summary>
                /// Position and both capture-list lengths to restore if this pattern fails; a frame
                /// that replaced a dropped tail parent carries the parent's values.
                /// </summary>
                public readonly int rewindPosition;
                public readonly int rewindCaptorIndex;
                public readonly int rewindMatchTimeCaptorIndex;

                public PatternStackItem(Pattern pattern, int currentChild, int preCaptorIndex, int rewindPosition, int rewindCaptorIndex, int rewindMatchTimeCaptorIndex)
                {
                    this.pattern = pattern;
                    this.currentChild = currentChild;
                    this.preCaptorIndex = preCaptorIndex;
                    this.rewindPosition = rewindPosition;
                    this.rewindCaptorIndex = rewindCaptorIndex;
                    this.rewindMatchTimeCaptorIndex = rewindMatchTimeCaptorIndex;
                }

                /// <summary>
                /// Returns a copy with a new child index; the caller pops and pushes it, since
                /// Stack&lt;T&gt; has no in-place update of a struct item.
                /// </summary>
                public PatternStackItem ForwardTo(int newCurrentChild)
                {
                    return new PatternStackItem(pattern, newCurrentChild, preCaptorIndex, rewindPosition, rewindCaptorIndex, rewindMatchTimeCaptorIndex);
                }

                public bool HasCapture()
                {
                    return preCaptorIndex >= 0;
                }

                /// <summary>
                /// Whether this frame may be dropped when its tail child starts. A frame with a
                /// capture still needs AddPostCaptor when it ends, and Rewind and MatchTimeMaster
                /// frames need FinishPattern to pop their status item, restore the position or run
                /// the judger; only frames without these can pass their result straight through.
                /// </summary>
                public bool CanRemovedAsTail()
                {
                    // check capture before check style, it might not be normal style
                    if (HasCapture())
                    {
                        return false;
                    }
                    PatternStyle patternStyle = pattern.Style;
                    if (patternStyle == PatternStyle.Rewind)
                    {
                        return false;
                    }
                    if (patternStyle == PatternStyle.MatchTimeMaster)
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Pushed for each active Rewind or MatchTimeMaster pattern; startPosition is where a
            /// Rewind pattern returns to when it finishes.
            /// </summary>
            public struct CaptorStatusItem
            {
                public readonly PatternStyle style;
                public readonly int startPosition;

                public CaptorStatusItem(PatternStyle style, int startPosition)
                {
                    this.style = style;
                    this.startPosition = startPosition;
                }
            }

            /// <summary>
            /// Runs one match. It also serves as the ICaptorState for match-time captors and
            /// judgers, letting them read the current capture and environment, bind dynamic
            /// patterns and read the stack depth.
            /// </summary>
            public sealed class MatchState : ICaptorState
            {
                /// <summary>
                /// Bindings made by match-time captors, keyed by the placeholder; they last for the
                /// rest of this match, and binding the same placeholder again replaces the earlier
                /// target.
                /// </summary>
                private System.Collections.Generic.Dictionary<Pattern, Pattern> m_dynamicPatternMap = new System.Collections.Generic.Dictionary<Pattern, Pattern>();

                private Pattern m_rootPattern;
                private string m_subject;
                /// <summary>
                /// Given to match-time captors as ProcessParam; separate from the parameter later
                /// passed to IMatchResult.ProcessCapture.
                /// </summary>
                private object m_matchTimeProcessParam;

                /// <summary>
                /// Reading position in the subject; moves forward on terminal matches and back on
                /// failures and at the end of lookaheads.
                /// </summary>
                private int m_currentPosition;
                /// <summary>
                /// Number of Rewind patterns now active; while it is above zero, ordinary captures
                /// are not recorded.
                /// </summary>
                private int m_rewindLevel;
                /// <summary>
                /// Result of the most recently finished pattern, read by the frame beneath it as
                /// its child's result; after the loop it is the overall result.
                /// </summary>
                private bool m_prevSiblingResult = true;

                private System.Collections.Generic.Stack<PatternStackItem> m_patternStack = new System.Collections.Generic.Stack<PatternStackItem>();
                /// <summary>
                /// Status items for the active Rewind and MatchTimeMaster patterns, innermost on
                /// top.
                /// </summary>
                private System.Collections.Generic.Stack<CaptorStatusItem> m_captorStatusStack = new System.Collections.Generic.Stack<CaptorStatusItem>();

                /// <summary>
                /// Ordinary captures, handed to MatchResult after a successful match.
                /// </summary>
                private System.Collections.Generic.List<CaptureItem> m_captureList = new System.Collections.Generic.List<CaptureItem>();
                /// <summary>
                /// Match-time captures, processed and cleared when their enclosing MatchTimeMaster
                /// matches.
                /// </summary>
                private System.Collections.Generic.List<CaptureItem> m_matchTimeCaptureList = new System.Collections.Generic.List<CaptureItem>();

                /// <summary>
                /// Environment and item of the captor now being run by ProcessMatchTimeCaptor,
                /// exposed through ICaptorState; afterwards they keep the last item's values, which
                /// the judger then sees.
                /// </summary>
                private object m_lastMatchTimeCaptorEnvironment;
                private CaptureItem m_lastMatchTimeCaptorItem;


                public MatchState(Pattern rootPattern, string subject, object matchTimeProcessParam)
                {
                    m_rootPattern = rootPattern;
                    m_subject = subject;
                    m_matchTimeProcessParam = matchTimeProcessParam;
                }

                /// <summary>
                /// Span of the current match-time capture item, from its begin to its end position.
                /// </summary>
                Substring ICaptorState.Capture
                {
                    get
                    {
                        int beginPos_ = m_lastMatchTimeCaptorItem.beginPos;
                        int endPos_ = m_lastMatchTimeCaptorItem.endPos;
                        return new Substring(m_subject, beginPos_, endPos_ - beginPos_);
                    }
                }

                object ICaptorState.Environment
                {
                    get { return m_lastMatchTimeCaptorEnvironment; }
                }

                object ICaptorState.ProcessParam
                {
                    get { return m_matchTimeProcessParam; }
                }

                /// <summary>
                /// Accepts only a dynamic placeholder and a non-dynamic target, so one lookup in
                /// PushNewPattern yields a pattern the engine can run.
                /// </summary>
                void ICaptorState.SetMatchTimeDynamicPattern(Pattern dynamicPattern, Pattern realPattern)
                {
                    ParameterChecker.CheckNotNull(dynamicPattern, 1);
                    if (dynamicPattern.IsDynamic == false)
                    {
                        throw new PatternException("bad param #1 (must be dynamic pattern)");
                    }
                    ParameterChecker.CheckNotNull(realPattern, 2);
                    if (realPattern.IsDynamic == true)
                    {
                        throw new PatternException("bad param #2 (must not be dynamic pattern)");
                    }
                    m_dynamicPatternMap[dynamicPattern] = realPattern;
                }

                /// <summary>
                /// Number of frames now on the stack; tail frames already dropped are not counted.
                /// </summary>
                int ICaptorState.StackDepth
                {
                    get { return m_patternStack.Count; }
                }

                private bool IsRewindingNow()
                {
                    return (m_rewindLevel > 0);
                }

                /// <summary>
                /// True only when the innermost status item is a Rewind pattern, so a
                /// MatchTimeMaster inside a lookahead records match-time captures again.
                /// </summary>
                private bool IsMatchTimeRewindingNow()
                {
                    if (m_captorStatusStack.Count > 0 &&
                        m_captorStatusStack.Peek().style == PatternStyle.Rewind)
                    {
                        return true;
                    }
                    return false;
                }

                private int CurrentPosition()
                {
                    return m_currentPosition;
                }

                private int CurrentStackLevel()
                {
                    return m_patternStack.Count - 1;
                }

                /// <summary>
                /// Main loop. A new frame either runs its terminal or pushes its first child; a
                /// frame waiting on a child asks MatchNextChild for the next child or ends with a
                /// result. Each finished pattern pops its frame and leaves its result in
                /// m_prevSiblingResult for the frame beneath it, and the loop ends when the stack
                /// is empty.
                /// </summary>
                public MatchResult Match()
                {
                    // The root is not a tail child, so PushNewPattern never looks for a parent on
                    // the empty stack.
                    this.PushNewPattern(m_rootPattern, false);

                    while (m_patternStack.Count > 0)
                    {
                        PatternStackItem currentItem = m_patternStack.Peek();
                        Pattern currentPattern = currentItem.pattern;
                        int currentChild = currentItem.currentChild;

                        if (currentChild == (int)PatternStackItemSpIndex.BeginPattern)
                        {
                            // processing a new pattern
                            if (currentPattern.IsTerminal)
                            {
                                // terminal
                                int terminalEndPos = currentPattern.MatchTerminal(m_subject, CurrentPosition());
                                bool terminalMatchResult = (terminalEndPos >= 0);
                                if (terminalMatchResult)
                                {
                                    this.OnTerminalMatch(currentPattern, terminalEndPos);
                                }
                                this.FinishPattern(terminalMatchResult);
                            }
                            else
                            {
                                // none terminal
                                bool isTailChild;
                                int startChild = currentPattern.StartMatchChildren(out isTailChild);
                                // The frame records the started child index before the child is
                                // pushed, so the child's result later comes back with that index.
                                m_patternStack.Push(m_patternStack.Pop().ForwardTo(startChild));
                                this.PushNewPattern(currentPattern.GetChild(startChild), isTailChild);
                            }
                        }
                        else
                        {
                            // processing last pattern's child
                            bool isNowMatch = true;
                            // Both flags default to true, so a pattern that leaves either
                            // untouched is taken as matched or as having a tail child.
                            bool isTailChild = true;
                            // m_prevSiblingResult holds the result of currentChild, which has just
                            // finished.
                            int nextChild = currentPattern.MatchNextChild(currentChild, m_prevSiblingResult, ref isNowMatch, ref isTailChild);
                            if (nextChild >= 0)
                            {
                                // start new child
                                m_patternStack.Push(m_patternStack.Pop().ForwardTo(nextChild));
                                this.PushNewPattern(currentPattern.GetChild(nextChild), isTailChild);
                            }
                            else
                            {
                                // no next child
                                PatternStyle currentPatternStyle = currentPattern.Style;
                                if (isNowMatch)
                                {
                                    // finally matched current pattern
                                    this.AddPostCaptor(currentPattern, currentItem.preCaptorIndex);
                                    // Order matters: the master's own PostProcess entry is added
                                    // first, then every match-time entry from its start onward is
                                    // processed and removed, and only then is the judger asked. If
                                    // the judger refuses, FinishPattern treats the pattern as
                                    // failed and rewinds.
                                    if (currentPatternStyle == PatternStyle.MatchTimeMaster)
                                    {
                                        // mater pattern need to check judger now
                                        // must process captor first
                                        this.ProcessMatchTimeCaptor(m_matchTimeCaptureList, currentItem.preCaptorIndex, m_matchTimeCaptureList.Count, m_matchTimeProcessParam);
                                        // Removed whether or not the judger accepts, so each of
                                        // these captors runs once.
                                        this.ClearMatchTimeCaptorAfter(currentItem.preCaptorIndex);

                                        IMatchTimeJudger judger = currentPattern.MatchTimeJudger;
                                        if (judger != null)
                                        {
                                            isNowMatch = judger.IsMatch(this);
                                        }
                                    }
                                }
                                this.FinishPattern(isNowMatch);
                            }
                        }
                    }

                    // Each status item pushed for a Rewind or MatchTimeMaster pattern must have
                    // been popped by its FinishPattern.
                    if (m_captorStatusStack.Count > 0)
                    {
                        throw new PatternImplementException("capture status stack error");
                    }

                    // The last finished pattern's result decides the return; the end position may
                    // lie before the end of the subject.
                    if (m_prevSiblingResult)
                    {
                        return GetResult();
                    }
                    else
                    {
                        return null;
                    }
                }

                /// <summary>
                /// Pushes a frame for a pattern about to start. It resolves a dynamic placeholder,
                /// opens a status item for Rewind and MatchTimeMaster styles and records the
                /// PreProcess capture. For a tail child it drops the parent frame when allowed, and
                /// the child inherits the parent's restore point.
                /// </summary>
                private void PushNewPattern(Pattern pattern, bool isTailChild)
                {
                    Pattern realPattern;
                    // A dynamic placeholder is looked up in the map filled by match-time captors;
                    // an unbound one throws PatternException.
                    if (pattern.IsDynamic)
                    {
                        bool retGet = m_dynamicPatternMap.TryGetValue(pattern, out realPattern);
                        if (retGet == false)
                        {
                            throw new PatternException("fail to get real value of dynamic pattern");
                        }
                    }
                    else
                    {
                        realPattern = pattern;
                    }
                    PatternStyle patternStyle = realPattern.Style;
                    if (patternStyle == PatternStyle.Dynamic)
                    {
                        throw new PatternImplementException("should not get dynamic pattern here");
                    }
                    if (patternStyle != PatternStyle.Normal && realPattern.IsTerminal)
                    {
                        throw new PatternImplementException("terminal pattern must be Normal style");
                    }

                    // The status item is pushed before the capture checks below, so a
                    // MatchTimeMaster's IsMatchTimeRewindingNow check sees itself on top and
                    // records its captor even inside a lookahead.
                    if (patternStyle == PatternStyle.Rewind)
                    {
                        m_captorStatusStack.Push(new CaptorStatusItem(patternStyle, this.CurrentPosition()));
                        m_rewindLevel++;
                    }
                    else if (patternStyle == PatternStyle.MatchTimeMaster)
                    {
                        m_captorStatusStack.Push(new CaptorStatusItem(patternStyle, this.CurrentPosition()));
                    }

                    // save state
                    int rewindPosition = m_currentPosition;
                    int rewindCaptorIndex = GetCurrentCaptorIndex();
                    int rewindMatchTimeCaptorIndex = GetCurrentMatchTimeCaptorIndex();

                    // add pre captor
                    ICaptor captor = pattern.Captor;
                    int preCaptorIndex = -1;
                    // Normal style records only for composites; terminals record their pair in
                    // OnTerminalMatch once the end is known. The end position 0 is filled in by
                    // AddPostCaptor.
                    if (patternStyle == PatternStyle.Normal)
                    {
                        if (IsRewindingNow() == false && realPattern.IsTerminal == false && captor != null)
                        {
                            preCaptorIndex = this.GetCurrentCaptorIndex();
                            m_captureList.Add(new CaptureItem(pattern.Captor, CaptorType.PreProcess, this.CurrentPosition(), 0));
                        }
                    }
                    else if (patternStyle == PatternStyle.MatchTimeMaster)
                    {
                        // no rewind
                        preCaptorIndex = GetCurrentMatchTimeCaptorIndex();
                        if (IsMatchTimeRewindingNow() == false && captor != null)
                        {
                            m_matchTimeCaptureList.Add(new CaptureItem(pattern.Captor, CaptorType.PreProcess, this.CurrentPosition(), 0));
                        }
                    }
                    else if (patternStyle == PatternStyle.MatchTime)
                    {
                        // no rewind
                        // MatchTime do not != MatchTimeMaster
                        if (IsMatchTimeRewindingNow() == false && captor != null)
                        {
                            preCaptorIndex = GetCurrentMatchTimeCaptorIndex();
                            m_matchTimeCaptureList.Add(new CaptureItem(pattern.Captor, CaptorType.PreProcess, this.CurrentPosition(), 0));
                        }
                    }

                    // check if pop last item from Stack, which means only under new pattern can forward
                    bool needPopForwardPoint = false;
                    // Tail drop example: in Sequence(A, B) without a captor, B's frame replaces
                    // the sequence frame and takes its restore point, so B failing rewinds to
                    // where A began, just as the sequence itself would.
                    if (isTailChild)
                    {
                        if (m_patternStack.Peek().CanRemovedAsTail())
                        {
                            needPopForwardPoint = true;
                        }
                    }
                    if (needPopForwardPoint)
                    {
                        PatternStackItem parentItem = PopTailParentPattern();
                        rewindPosition = parentItem.rewindPosition;
                        rewindCaptorIndex = parentItem.rewindCaptorIndex;
                        rewindMatchTimeCaptorIndex = parentItem.rewindMatchTimeCaptorIndex;
                    }
                    else
                    {
                        rewindPosition = m_currentPosition;
                    }

                    m_patternStack.Push(new PatternStackItem(realPattern, (int)PatternStackItemSpIndex.BeginPattern, preCaptorIndex, rewindPosition, rewindCaptorIndex, rewindMatchTimeCaptorIndex));
                }

                /// <summary>
                /// Pops the finished frame. On failure it restores the position and trims both
                /// capture lists to the saved lengths. Rewind style then restores the start
                /// position and leaves lookahead mode even on success, and both special styles pop
                /// their status item. Last, it stores the result for the parent.
                /// </summary>
                private void FinishPattern(bool isMatch)
                {
                    PatternStackItem finishedPatternStackItem = m_patternStack.Pop();
                    Pattern finishedPattern = finishedPatternStackItem.pattern;

                    if (isMatch == false)
                    {
                        m_currentPosition = finishedPatternStackItem.rewindPosition;
                        this.ClearCaptorAfter(finishedPatternStackItem.rewindCaptorIndex);
                        this.ClearMatchTimeCaptorAfter(finishedPatternStackItem.rewindMatchTimeCaptorIndex);
                    }

                    PatternStyle finishedPatternStyle = finishedPattern.Style;
                    // Runs after the failure rollback, so a lookahead always ends at its start: a
                    // Predict over "ab" started at offset 4 ends at offset 4 whether or not it
                    // matched.
                    if (finishedPatternStyle == PatternStyle.Rewind)
                    {
                        m_rewindLevel--;
                        CaptorStatusItem statusItem = m_captorStatusStack.Pop();
                        m_currentPosition = statusItem.startPosition;
                    }
                    else if (finishedPatternStyle == PatternStyle.MatchTimeMaster)
                    {
                        m_captorStatusStack.Pop();
                    }

                    m_prevSiblingResult = isMatch;
                }

                /// <summary>
                /// Records a terminal's capture as an adjacent PreProcess and PostProcess pair
                /// covering its span, unless inside a lookahead, then moves the position to endPos.
                /// </summary>
                private void OnTerminalMatch(Pattern pattern, int endPos)
                {
                    // add captor
                    ICaptor captor = pattern.Captor;
                    if (this.IsRewindingNow() == false && captor != null)
                    {
                        m_captureList.Add(new CaptureItem(captor, CaptorType.PreProcess, this.CurrentPosition(), endPos));
                        m_captureList.Add(new CaptureItem(captor, CaptorType.PostProcess, this.CurrentPosition(), endPos));
                    }

                    // The position moves only after recording, so the entries begin at the old
                    // position.
                    m_currentPosition = endPos;
                }

                private PatternStackItem PopTailParentPattern()
                {
                    return m_patternStack.Pop();
                }

                private int GetCurrentCaptorIndex()
                {
                    return m_captureList.Count;
                }

                private int GetCurrentMatchTimeCaptorIndex()
                {
                    return m_matchTimeCaptureList.Count;
                }

                /// <summary>
                /// Removes every entry from beginIndex on; with 5 entries and beginIndex 3, entries
                /// 3 and 4 go.
                /// </summary>
                private void ClearCaptorAfter(int beginIndex)
                {
                    m_captureList.RemoveRange(beginIndex, m_captureList.Count - beginIndex);
                }

                private void ClearMatchTimeCaptorAfter(int beginIndex)
                {
                    m_matchTimeCaptureList.RemoveRange(beginIndex, m_matchTimeCaptureList.Count - beginIndex);
                }

                /// <summary>
                /// The result shares m_captureList rather than copying it.
                /// </summary>
                public MatchResult GetResult()
                {
                    return new MatchResult(m_subject, m_captureList, m_currentPosition);
                }

                /// <summary>
                /// Completes the capture of a composite pattern that matched: the PreProcess entry
                /// at preCaptorIndex gets the end position, and a PostProcess entry with the same
                /// span is appended. A captured sequence that starts at 2 and ends at 5 turns its
                /// entry (2, 0) into (2, 5) and appends PostProcess (2, 5).
                /// </summary>
                private void AddPostCaptor(Pattern pattern, int preCaptorIndex)
                {
                    ICaptor captor = pattern.Captor;
                    PatternStyle style = pattern.Style;
                    if (style == PatternStyle.Normal)
                    {
                        if (IsRewindingNow() == false && captor != null)
                        {
                            CaptureItem item = m_captureList[preCaptorIndex];
                            m_captureList[preCaptorIndex] = item.DetermineEndPos(this.CurrentPosition());
                            m_captureList.Add(new CaptureItem(captor, CaptorType.PostProcess, item.beginPos, this.CurrentPosition()));
                        }
                    }
                    else if (style == PatternStyle.MatchTimeMaster || style == PatternStyle.MatchTime)
                    {
                        if (IsMatchTimeRewindingNow() == false && captor != null)
                        {
                            CaptureItem item = m_matchTimeCaptureList[preCaptorIndex];
                            m_matchTimeCaptureList[preCaptorIndex] = item.DetermineEndPos(this.CurrentPosition());
                            m_matchTimeCaptureList.Add(new CaptureItem(captor, CaptorType.PostProcess, item.beginPos, this.CurrentPosition()));
                        }
                    }
                }

                /// <summary>
                /// Replays captures in recorded order with a stack of environments. Each PreProcess
                /// call gets the enclosing capture's object as its environment (null at the
                /// outermost level), and its return value becomes the environment for the captures
                /// inside it. The matching PostProcess receives that value back while the
                /// environment is the enclosing one again. For entries Pre A, Pre B, Post B, Post
                /// A, B's PreProcess sees A's object.
                /// </summary>
                public static void ProcessCaptor(string subject, System.Collections.Generic.List<CaptureItem> captorList, int beginIndex, int endIndex, object processParam)
                {
                    System.Collections.Generic.Stack<object> environmentStack = new System.Collections.Generic.Stack<object>();
                    // One CaptorState object is reused and updated for every entry.
                    CaptorState captorState = new CaptorState();
                    captorState.processParamValue = processParam;

                    for (int captorIndex = beginIndex; captorIndex < endIndex; captorIndex++)
                    {
                        CaptureItem item = captorList[captorIndex];

                        // The span comes from the entry itself; a composite's PreProcess entry
                        // already has its end filled in by AddPostCaptor.
                        captorState.captorValue = new Substring(subject, item.beginPos, item.endPos - item.beginPos);

                        if (item.type == CaptorType.PreProcess)
                        {
                            object parent = (environmentStack.Count == 0) ? null : environmentStack.Peek();
                            captorState.environmentValue = parent;
                            object object_ = item.captor.PreProcess(captorState);
                            environmentStack.Push(object_);
                        }
                        else if (item.type == CaptorType.PostProcess)
                        {
                            // Pops the object made by this capture's PreProcess; since entries
                            // nest like brackets, it is the one on top.
                            object object_ = environmentStack.Pop();
                            object parent = (environmentStack.Count == 0) ? null : environmentStack.Peek();
                            captorState.environmentValue = parent;
                            item.captor.PostProcess(captorState, object_);
                        }
                    }
                }

                /// <summary>
                /// Same walk as ProcessCaptor, but passes this MatchState as the ICaptorState, so
                /// match-time captors can also bind dynamic patterns and read StackDepth. The
                /// current item and environment are stored in fields that back the Capture and
                /// Environment properties.
                /// </summary>
                public void ProcessMatchTimeCaptor(System.Collections.Generic.List<CaptureItem> captorList, int beginIndex, int endIndex, object processParam)
                {
                    System.Collections.Generic.Stack<object> environmentStack = new System.Collections.Generic.Stack<object>();

                    for (int captorIndex = beginIndex; captorIndex < endIndex; captorIndex++)
                    {
                        CaptureItem item = captorList[captorIndex];

                        m_lastMatchTimeCaptorItem = item;

                        if (item.type == CaptorType.PreProcess)
                        {
                            object parent = (environmentStack.Count == 0) ? null : environmentStack.Peek();
                            m_lastMatchTimeCaptorEnvironment = parent;
                            object object_ = item.captor.PreProcess(this);
                            environmentStack.Push(object_);
                        }
                        else if (item.type == CaptorType.PostProcess)
                        {
                            object object_ = environmentStack.Pop();
                            object parent = (environmentStack.Count == 0) ? null : environmentStack.Peek();
                            m_lastMatchTimeCaptorEnvironment = parent;
                            item.captor.PostProcess(this, object_);
                        }
                    }
                }

                /// <summary>
                /// ICaptorState used when captures are processed after matching; dynamic binding
                /// and StackDepth are available only during matching, so here they throw
                /// PatternException.
                /// </summary>
                private sealed class CaptorState : ICaptorState
                {
                    public Substring captorValue;
                    public object environmentValue;
                    public object processParamValue;

                    public CaptorState()
                    {
                    }

                    Substring ICaptorState.Capture
                    {
                        get { return captorValue; }
                    }

                    object ICaptorState.Environment
                    {
                        get { return environmentValue; }
                    }

                    object ICaptorState.ProcessParam
                    {
                        get { return processParamValue; }
                    }

                    void ICaptorState.SetMatchTimeDynamicPattern(Pattern dynamicPattern, Pattern realPattern)
                    {
                        throw new PatternException("only match time captor can call this method");
                    }

                    int ICaptorState.StackDepth
                    {
                        get { throw new PatternException("only match time captor can call this method"); }
                    }
                }
            }

            #endregion

        }
    }
}
