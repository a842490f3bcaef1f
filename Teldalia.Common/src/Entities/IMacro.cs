
namespace Teldalia.Common.Entities
{
	///<summary>
	/// Marco 속성목록을 만들기 위한 인터페이스
	///</summary>
	public interface  IMacro
	{
		/// <summary>
		/// ID
		/// </summary>
		int ID { get; set; }

		///<summary>
		/// Name of Macro
		///</summary>
		string Name { get; set; }

		///<summary>
		/// Description of Macro
		///</summary>
		string Description { get; set; }

        ///<summary>
        ///ActionsString
        ///</summary>
        string ActionsString { get; }
	}//End of IMacro
}
