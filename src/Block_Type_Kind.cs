		/// <summary>
		/// Lists the kinds of code block, from none through if, loop, switch and other.
		/// </summary>
		internal enum Block_Type_Kind
		{
			NoBlock,
			IfBlock,
			ElseIfBlock,
			ForBlock,
			WhileBlock,
			DoWhileBlock,
			SwitchBlock,
			OtherBlock
		}
