/*
 * Attribute that carries a source location as a file name, a line and a column, each a plain
 * get/set property backed by its own private field.
 */
namespace Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense
{
    using System;

    /// <summary>
    /// AllowMultiple lets one element carry several locations, as Customer does with two.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = true)]
    public sealed class SourceInfoAttribute : System.Attribute
    {
        private string _fileName;
        private int _line;
        private int _column;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }
    }
}
