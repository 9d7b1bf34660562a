// Stand-in for the DevExpress WinForms suite: Data.Filtering (CriteriaOperator and its operator and
// operand classes), a plain tree of filter nodes.
using System.Collections.Generic;

namespace DevExpress.Data.Filtering
{
	public abstract partial class CriteriaOperator
	{
	}

	public enum BinaryOperatorType
	{
		/// <summary>
		/// The suite's enum also has BitwiseXor and Modulo, which are missing here, so members from
		/// Divide on do not share the suite's numeric values.
		/// </summary>
		Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like,
		BitwiseAnd, BitwiseOr, Divide, Multiply, Plus, Minus
	}

	/// <summary>
	/// The suite's enum also has BitwiseNot, which is missing here.
	/// </summary>
	public enum UnaryOperatorType { Plus, Minus, Not, IsNull }

	public enum GroupOperatorType { And, Or }

	public enum FunctionOperatorType
	{
		IsNull, Contains,
		LocalDateTimeThisWeek, LocalDateTimeNextWeek, LocalDateTimeNextMonth,
		LocalDateTimeNextYear, LocalDateTimeDayAfterTomorrow
	}

	public partial class CriteriaOperatorCollection : List<CriteriaOperator>
	{
	}

	public partial class BinaryOperator : CriteriaOperator
	{
		public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
		{
			LeftOperand = leftOperand;
			RightOperand = rightOperand;
			OperatorType = type;
		}

		public CriteriaOperator LeftOperand { get; set; }
		public CriteriaOperator RightOperand { get; set; }
		public BinaryOperatorType OperatorType { get; set; }
	}

	public partial class UnaryOperator : CriteriaOperator
	{
		public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
		{
			OperatorType = operatorType;
			Operand = operand;
		}

		public CriteriaOperator Operand { get; set; }
		public UnaryOperatorType OperatorType { get; set; }
	}

	public partial class GroupOperator : CriteriaOperator
	{
		public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
		{
			OperatorType = type;
			Operands.AddRange(operands);
		}

		public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
		public GroupOperatorType OperatorType { get; set; }
	}

	public partial class FunctionOperator : CriteriaOperator
	{
		public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
		{
			OperatorType = type;
			Operands.AddRange(operands);
		}

		public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
		public FunctionOperatorType OperatorType { get; set; }
	}

	public partial class OperandProperty : CriteriaOperator
	{
		public OperandProperty(string propertyName)
		{
			PropertyName = propertyName;
		}

		public string PropertyName { get; set; }
	}

	public partial class OperandValue : CriteriaOperator
	{
		public OperandValue(object value)
		{
			Value = value;
		}

		public object Value { get; set; }
	}
}
