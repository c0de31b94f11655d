/*
 * Enums for binding constraints, binder conflicts, and a null placeholder.
 */
namespace strange.framework.api
{
	public enum BindingConstraintType
	{
		ONE,
		MANY,
		POOL
	}

	public enum BinderExceptionType
	{
		CONFLICT_IN_BINDER
	}

	public enum BindingConst
	{
		NULLOID
	}
}
