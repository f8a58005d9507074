/*
 * Declares one delegate type that takes three IntPtr arguments and returns an int.
 */
#region [Using Statements (13)]

using PureComponents.EntrySet;
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography; 
using System.DirectoryServices;

#endregion  

namespace JalleVel
{  
    /// <summary>
    /// The arguments are raw pointers, so any target method must interpret them itself.
    /// </summary>
    public delegate int CompareNodesHandler(IntPtr lParam1, IntPtr lParam2, IntPtr lParamSort);
}
