namespace Teldalia.Common.Data
{
	/// <summary>
	/// None stays until Commit or Rollback is called explicitly.
	/// </summary>
	public enum TransactionCloseType
	{
		/// <summary>
		/// 트랜젝션을 닫지 않은 상태
		/// 명시적으로 Commit하거나 Rollback을 호출해야 변경된다.
		/// </summary>
		None,
		/// <summary>
		/// 트랜젝션이 커밋된 상태
		/// 최종적으로 변경된 설정을 반영한다.
		/// </summary>
		Committed,
		/// <summary>
		/// 트랜젝션이 롤백된 상태
		/// 최종적으로 변경된 설정을 취소한다.
		/// </summary>
		Rollbacked
	}
}
