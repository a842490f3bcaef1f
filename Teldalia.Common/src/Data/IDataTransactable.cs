namespace Teldalia.Common.Data
{
	public interface IDataTransactable
	{
		/// <summary>
		/// 데이서 서비스에서 트랜젝션을 시작한다.
		/// </summary>
		/// <returns>트랜젝션 아이디를 반환한다.</returns>
		int BeginTransaction();
		/// <summary>
		/// transID must be a value returned by BeginTransaction.
		/// </summary>
		void CommitTransaction(int transID);
		void RollbackTransaction(int transID);
	}
}
