/*
 * Gives PEG patterns a compact C# syntax: the static factories wrap Pattern objects produced by
 * Peg in the Patt struct, and Patt's operators each wrap a new Peg combinator around their
 * operands' Value. A string or int operand on either side is lifted with P, so mixed expressions
 * such as "a" & p | 1 need no explicit wrapping. If, Then and Else carry the control and branch
 * patterns in small structs, and only Else builds the Peg.Branch pattern. SimpleCaptor and
 * SimpleMatchTimeJudger adapt the delegate overloads to ICaptor and IMatchTimeJudger. PattProxy
 * exposes a Peg.Proxy whose To can still be assigned after its From pattern has been combined into
 * other patterns.
 */
namespace PegNet
{
	using System;
	using System.Runtime.CompilerServices;

	public static class CsPeg
	{
		/// <summary>
		/// Wraps Peg.Empty(); the argument-less Then() and Else() use it as their branch pattern.
		/// </summary>
		public static Patt P()
		{
			return new Patt(Peg.Empty());
		}

		public static Patt P(Patt patt)
		{
			return patt;
		}

		public static Patt P(Pattern pattern)
		{
			return new Patt(pattern);
		}

		/// <summary>
		/// P(string) and P(int) are the lifts every operator overload uses for plain string and
		/// integer operands.
		/// </summary>
		public static Patt P(string plainString)
		{
			return P(Peg.Plain(plainString));
		}

		public static Patt P(int count)
		{
			return P(Peg.Any(count));
		}

		public static Patt R(char min, char max)
		{
			return P(Peg.CharRange(min, max));
		}

		public static Patt S(string charSet)
		{
			return P(Peg.CharSet(charSet));
		}

		public static Patt Terminal(TerminalPatternMatchFunc isMatchFunc)
		{
			return P(Peg.CustomTerminal(isMatchFunc));
		}

		/// <summary>
		/// Starts the chain If(control).Then(a).Else(b); no pattern exists until Else, which passes
		/// all three to Peg.Branch.
		/// </summary>
		public static PattBranchIf If(Patt controlPatt)
		{
			return new PattBranchIf(controlPatt.Value);
		}

		public static PattBranchIf If(string plainString)
		{
			return If(P(plainString));
		}

		public static PattBranchIf If(int count)
		{
			return If(P(count));
		}

		public static Patt MatchTimeMaster(Patt innerPatt)
		{
			return P(Peg.MatchTimeMaster(innerPatt.Value));
		}

		public static Patt MatchTimeMaster(Patt innerPatt, IMatchTimeJudger judger)
		{
			return P(Peg.MatchTimeMaster(innerPatt.Value, judger));
		}

		public static Patt MatchTimeMaster(Patt innerPatt, MatchTimeJudgerFunc judger)
		{
			return P(Peg.MatchTimeMaster(innerPatt.Value, new SimpleMatchTimeJudger(judger)));
		}

		public static Patt MatchTimeMaster(Patt innerPatt, ICaptor captor, IMatchTimeJudger judger)
		{
			return P(Peg.MatchTimeMaster(innerPatt.Value, captor, judger));
		}

		public static Patt MatchTimeMaster(Patt innerPatt, CaptorPreProcessFunc preProcess, MatchTimeJudgerFunc judger)
		{
			// Passing null as the post-process delegate is allowed, because SimpleCaptor then
			// skips post-processing.
			return P(Peg.MatchTimeMaster(innerPatt.Value, new SimpleCaptor(preProcess, null), new SimpleMatchTimeJudger(judger)));
		}

		public static Patt MatchTimeMaster(Patt innerPatt, CaptorPreProcessFunc preProcess, CaptorPostProcessFunc postProcess, MatchTimeJudgerFunc judger)
		{
			return P(Peg.MatchTimeMaster(innerPatt.Value, new SimpleCaptor(preProcess, postProcess), new SimpleMatchTimeJudger(judger)));
		}

		public static PattProxy Proxy()
		{
			return new PattProxy(Peg.Proxy());
		}

		public static Patt Dynamic()
		{
			return P(Peg.Dynamic());
		}

		/// <summary>
		/// Holds a single Pattern reference, so copies of a Patt share one Pattern; default(Patt)
		/// has a null Value, and Match on it throws NullReferenceException.
		/// </summary>
		public struct Patt
		{
			private readonly Pattern m_value;

			public Patt(Pattern value)
			{
				this.m_value = value;
			}

			public Pattern Value
			{
				get { return this.m_value; }
			}

			public IMatchResult Match(string subject, object matchTimeProcessParam)
			{
                return this.m_value.Match(subject, matchTimeProcessParam);
			}

			public IMatchResult Match(string subject)
			{
                return this.m_value.Match(subject);
			}

			/// <summary>
			/// Lets a Patt go wherever a Pattern is expected, which is how P(right) is passed
			/// straight to Peg.Sequence in the &amp; overloads.
			/// </summary>
			public static implicit operator Pattern(Patt patt)
			{
				return patt.Value;
			}

            // 捕获器相关
			public static Patt operator /(Patt patt, ICaptor captor)
			{
				// The / operator attaches the captor through Peg.Identity, while % attaches it
				// through Peg.MatchTime; both accept either an ICaptor or just a pre-process
				// delegate.
				return CsPeg.P(Peg.Identity(patt.Value, captor));
			}

			public static Patt operator /(Patt patt, CaptorPreProcessFunc preProcess)
			{
                return CsPeg.P(Peg.Identity(patt.Value, new SimpleCaptor(preProcess, null)));
			}

			public Patt Capture(CaptorPreProcessFunc preProcess, CaptorPostProcessFunc postProcess)
			{
				return CsPeg.P(Peg.Identity(this.Value, new SimpleCaptor(preProcess, postProcess)));
			}

            // 构建重复
			public Patt Repeat(int count)
			{
				return CsPeg.P(Peg.Repeat(this.Value, count));
			}

			public Patt RepeatInRange(int minCount, int maxCount)
			{
				return CsPeg.P(Peg.RepeatInRange(this.Value, minCount, maxCount));
			}

			/// <summary>
			/// The sign picks the repeat kind: p * 2 builds RepeatAtLeast(p, 2), and p * -3 builds
			/// RepeatAtMost(p, 3). Zero counts as non-negative, so p * 0 gives RepeatAtLeast(p, 0)
			/// and never RepeatAtMost(p, 0).
			/// </summary>
			public static Patt operator *(Patt patt, int count)
			{
				if (count >= 0)
				{
					return CsPeg.P(Peg.RepeatAtLeast(patt.Value, count));
				}

				return CsPeg.P(Peg.RepeatAtMost(patt.Value, -count));
			}
		
            // 构建 And
			public static Patt operator &(Patt left, Patt right)
			{
				return CsPeg.P(Peg.Sequence(left.Value, right.Value));
			}

			public static Patt operator &(Patt left, string right)
			{
                // Operand order is kept in the Sequence call, so "x" & p and p & "x" build
                // different patterns.
                return CsPeg.P(Peg.Sequence(left.Value, P(right)));
			}

			public static Patt operator &(Patt left, int right)
			{
                return CsPeg.P(Peg.Sequence(left.Value, P(right)));
			}

			public static Patt operator &(string left, Patt right)
			{
                return CsPeg.P(Peg.Sequence(P(left), right.Value));
			}

			public static Patt operator &(int left, Patt right)
			{
                return CsPeg.P(Peg.Sequence(P(left), right.Value));
			}

            // 构建 Or
			public static Patt operator |(Patt left, Patt right)
			{
				// The left operand always stays the first argument of Peg.OrderedChoice, so
				// swapping the operands changes the pattern that gets built.
				return CsPeg.P(Peg.OrderedChoice(left.Value, right.Value));
			}

			public static Patt operator |(Patt left, string right)
			{
				return CsPeg.P(Peg.OrderedChoice(left.Value, P(right).Value));
			}

			public static Patt operator |(Patt left, int right)
			{
				return CsPeg.P(Peg.OrderedChoice(left.Value, P(right).Value));
			}

			public static Patt operator |(string left, Patt right)
			{
				return CsPeg.P(Peg.OrderedChoice(P(left).Value, right.Value));
			}

			public static Patt operator |(int left, Patt right)
			{
				return CsPeg.P(Peg.OrderedChoice(P(left).Value, right.Value));
			}

			/// <summary>
			/// The unary ~ and ! have no string or int overloads, so such operands must be wrapped
			/// with P first.
			/// </summary>
			public static Patt operator ~(Patt patt)
			{
				return CsPeg.P(Peg.Predict(patt.Value));
			}

			public static Patt operator !(Patt patt)
			{
				return CsPeg.P(Peg.Not(patt.Value));
			}

            // 匹配时处理
			public static Patt operator %(Patt patt, ICaptor captor)
			{
				return CsPeg.P(Peg.MatchTime(patt.Value, captor));
			}

			public static Patt operator %(Patt patt, CaptorPreProcessFunc preProcess)
			{
                return CsPeg.P(Peg.MatchTime(patt.Value, new SimpleCaptor(preProcess, null)));
			}

			public Patt MatchTime(CaptorPreProcessFunc preProcess, CaptorPostProcessFunc postProcess)
			{ 
				return CsPeg.P(Peg.MatchTime(this.Value, new SimpleCaptor(preProcess, postProcess)));
			}
		}

		/// <summary>
		/// Adapts a pair of optional delegates to ICaptor; either delegate may be null.
		/// </summary>
		internal sealed class SimpleCaptor : ICaptor
		{
			private CaptorPreProcessFunc m_pre;
			private CaptorPostProcessFunc m_post;

			public SimpleCaptor(CaptorPreProcessFunc pre, CaptorPostProcessFunc post)
			{
				this.m_pre = pre;
				this.m_post = post;
			}

			object ICaptor.PreProcess(ICaptorState captorState)
			{
				// With no pre-process delegate, the state's current Environment is returned
				// unchanged as the result.
				if (this.m_pre != null)
				{
					return this.m_pre(captorState);
				}

				return captorState.Environment;
			}

			void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
			{
				// With no post-process delegate, post-processing does nothing.
				if (this.m_post != null)
				{
					this.m_post(captorState, childEnvironment);
				}
			}
		}

		private static class ConcatHelper
		{
			public static Pattern[] Concat(Pattern[] left, Pattern[] right)
			{
				// Allocates the combined length, then copies left first and right after it; for
				// lengths 2 and 3 the result has 5 slots and right begins at index 2.
				Pattern[] concated = new Pattern[left.Length + right.Length];
				left.CopyTo(concated, 0);
				right.CopyTo(concated, left.Length);
				return concated;
			}

			public static Pattern[] Concat(Pattern[] left, Pattern right)
			{
				Pattern[] concated = new Pattern[left.Length + 1];
				left.CopyTo(concated, 0);
				concated[left.Length] = right;
				return concated;
			}

			public static Pattern[] Concat(Pattern left, Pattern[] right)
			{
				Pattern[] concated = new Pattern[1 + right.Length];
				concated[0] = left;
				right.CopyTo(concated, 1);
				return concated;
			}

		}

		/// <summary>
		/// Holds only the control pattern until Then supplies the pattern for the success branch.
		/// </summary>
		public struct PattBranchIf
		{
			private readonly Pattern m_controlPattern;

			internal PattBranchIf(Pattern controlPattern)
			{
				this.m_controlPattern = controlPattern;
			}

			public PattBranchThen Then(Patt thenPatt)
			{
				return new PattBranchThen(this.m_controlPattern, thenPatt.Value);
			}
			
            public PattBranchThen Then(string plaineString)
			{
                return new PattBranchThen(this.m_controlPattern, P(plaineString).Value);
			}

			public PattBranchThen Then(int count)
			{
                return new PattBranchThen(this.m_controlPattern, P(count).Value);
			}

			public PattBranchThen Then()
			{
                return new PattBranchThen(this.m_controlPattern, P().Value);
			}
		}

		/// <summary>
		/// Holds the control and Then patterns; each Else overload finishes the branch and returns
		/// an ordinary Patt.
		/// </summary>
		public struct PattBranchThen
		{
			private readonly Pattern m_controlPattern;
			private readonly Pattern m_thenPattern;

			internal PattBranchThen(Pattern controlPattern, Pattern thenPattern)
			{
				this.m_controlPattern = controlPattern;
				this.m_thenPattern = thenPattern;
			}

			public Patt Else(Patt elsePatt)
			{
				return CsPeg.P(Peg.Branch(this.m_controlPattern, this.m_thenPattern, elsePatt.Value));
			}

			public Patt Else(string plainString)
			{
				return CsPeg.P(Peg.Branch(this.m_controlPattern, this.m_thenPattern, P(plainString).Value));
			}

			public Patt Else(int count)
			{
                return CsPeg.P(Peg.Branch(this.m_controlPattern, this.m_thenPattern, P(count).Value));
			}

			public Patt Else()
			{
                return CsPeg.P(Peg.Branch(this.m_controlPattern, this.m_thenPattern, P().Value));
			}
		}

		public struct PattProxy
		{
			/// <summary>
			/// This is a reference, so every copy of the struct reads and assigns To on the same
			/// underlying proxy.
			/// </summary>
			private readonly IPatternProxy m_innerProxy;

			internal PattProxy(IPatternProxy innerProxy)
			{
				this.m_innerProxy = innerProxy;
			}

			public Patt To
			{
				get { return CsPeg.P(this.m_innerProxy.To); }
				set { this.m_innerProxy.To = value.Value; }
			}

			public Patt From
			{
				get { return CsPeg.P(this.m_innerProxy.From); }
			}


			/// <summary>
			/// Converts to From, not To, so a proxy used inside an expression combines its From
			/// pattern.
			/// </summary>
			public static implicit operator Patt(PattProxy proxy)
			{
				return proxy.From;
			}
		}

		public delegate void CaptorPostProcessFunc(ICaptorState state, object childEnvironment);

		public delegate object CaptorPreProcessFunc(ICaptorState state);

		public delegate bool MatchTimeJudgerFunc(ICaptorState state);

		internal sealed class SimpleMatchTimeJudger : IMatchTimeJudger
		{
			private MatchTimeJudgerFunc m_judger;

			public SimpleMatchTimeJudger(MatchTimeJudgerFunc judger)
			{
				this.m_judger = judger;
			}

			/// <summary>
			/// The delegate is called without a null check, so a null judger fails only when
			/// IsMatch runs.
			/// </summary>
			bool IMatchTimeJudger.IsMatch(ICaptorState captorState)
			{
                return this.m_judger(captorState);
			}
		}
	}
}
