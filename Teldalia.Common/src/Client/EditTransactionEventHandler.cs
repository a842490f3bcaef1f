namespace Teldalia.Common.Client
{
	//----------------------------------------------------------------------------------
	public delegate void EditTransactionEventHandler(object sender, EditTransactionEventArgs e);
}
