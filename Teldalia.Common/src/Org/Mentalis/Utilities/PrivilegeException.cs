using System;
using Microsoft.Win32;

namespace Org.Mentalis.Utilities
{

  ///<summary>Represents the main exception that can be thrown while handling privileges.</summary>
  public class PrivilegeException : Exception
	{

    ///<summary>Initializes a <see cref="PrivilegeException"/> class.</summary>
		public PrivilegeException() {}

    ///<summary>Initializes a <see cref="PrivilegeException"/> class with a specified error.</summary>
    ///<param name="message">The <see cref="String"/> that represents the message to display.</param>
		public PrivilegeException(string message) : base(message) {}

	}

}
