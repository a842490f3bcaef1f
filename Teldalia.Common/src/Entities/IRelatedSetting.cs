namespace Teldalia.Common.Entities
{
	/// <summary>
	/// RelatedID를 추가한 ISetting
	/// </summary>
	public interface IRelatedSetting : ISetting
	{
		/// <summary>
		/// The ID of the entity this setting belongs to. It is not a foreign key.
		/// </summary>
		int RelatedEntityID { get; set; }
	}
}
