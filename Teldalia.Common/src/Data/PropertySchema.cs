/*
 * Holds a property's reflection info together with the entity schema that owns it and its foreign
 * key attribute, exposing each unchanged through a read-only property.
 */
namespace Teldalia.Common.Data
{
	using System.Reflection;

	
	public class PropertySchema
	{
		private EntitySchema parentEntity;
		private PropertyInfo prop;
		private ForeignKeyAttribute attrib;
		
		public PropertySchema(EntitySchema _parentEntity, PropertyInfo _prop, ForeignKeyAttribute _attrib)
		{
			parentEntity= _parentEntity;
			prop		= _prop;
			attrib		= _attrib;
		}
		public EntitySchema ParentEntity { get { return parentEntity; } }
		public PropertyInfo Property { get { return prop; } }
		public ForeignKeyAttribute ForeignKeyAttribs { get { return attrib; } }
	}
}
