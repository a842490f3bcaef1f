/*
 * Attribute that holds a column's display name and resolves a localized version of it from the
 * data store's resources.
 */
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System;

namespace Teldalia.Common.Client
{
  public class NodeColumnAttribute : Attribute
  {
    private string columnDisplayName;

    public NodeColumnAttribute(string displayName)
    {
      this.columnDisplayName = displayName;
    }

    public string GetDisplayName(IDataStore data)
    {
      // The lookup key is the lower-cased name plus " (node column)", matched case-insensitively
      // against resource descriptions. For example, "Status" gives "status (node column)". With no
      // match, the stored name is returned unchanged.
      string resDescription = this.columnDisplayName.ToLowerInvariant() + " (node column)";
      Resource resource = data.GetEntityList<Resource>().FindByMethod(res2Test => string.Equals(res2Test.Description, resDescription, StringComparison.OrdinalIgnoreCase));
      if (resource != null)
        return Utilities.GetLocalizedResourceText(data, resource.ResourceID);
      else
        return this.columnDisplayName;
    }
  }
}
