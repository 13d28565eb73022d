using System;

namespace LitJson {
	/// <summary>
	/// Values start above every char code, so characters can double as tokens.
	/// </summary>
	internal enum ParserToken {
		// Lexer tokens
		None  = char.MaxValue + 1,
		Number,
		True,
		False,
		Null,
		CharSeq,
		Char,
		Text,

		// Parser Tokens
		Object,
		ObjectPrime,
		Pair,
		PairRest,
		Array,
		ArrayPrime,
		Value,
		ValueRest,
		String,

		// End of input
		End,
		// The empty rule
		Epsilon
	}
}
