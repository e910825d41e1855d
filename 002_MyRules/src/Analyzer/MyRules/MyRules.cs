using System;
using System.IO;
using StyleCop;
using StyleCop.CSharp;

namespace MyRules
{
    /// <summary>
    /// Binding to CsParser is what makes the CsDocument cast below hold.
    /// </summary>
    [SourceAnalyzer(typeof(CsParser))]
    public class MyRules : SourceAnalyzer
    {
        public override void AnalyzeDocument(CodeDocument document)
        {
            CsDocument csDoc = (CsDocument)document;
            // Generated code is never analyzed.
            if (csDoc.RootElement != null && !csDoc.RootElement.Generated)
            {
                csDoc.WalkDocument(new CodeWalkerElementVisitor<object>(this.VisitElement), null, null);
            }
        }

        private bool VisitElement(CsElement element, CsElement parentElement, object context)
        {
            if (element.ElementType == ElementType.Method)
            {
                bool openCallFound = false;
                bool closeCallFound = false;

                // Obtain the source code of the whole document
                TextReader sourceReader = element.Document.SourceCode.Read();
                string line;
                int lineNumber = 0;

                // Iterate through each line of the document
                while ((line = sourceReader.ReadLine()) != null)
                {
                    // The pre-increment counts every line, skipped or not, so only lines inside
                    // the method's start and end lines are checked.
                    if (++lineNumber < element.LineNumber || lineNumber > element.Location.EndPoint.LineNumber)
                        continue;

                    // Check if any of the rule has been broken
                    if (line.Contains(".Open();"))
                        openCallFound = true;

                    // A Close only counts once an Open has been seen, so a Close earlier in the
                    // method does not satisfy the rule.
                    if (openCallFound && line.Contains(".Close();"))
                        closeCallFound = true;
                }

                // If ".Open();" is found and ".Close();" is not, the rule is not followed
                if (openCallFound && !closeCallFound)
                {
                    this.AddViolation(parentElement, "MyCustomRule", new object[] { "BlockStatementsShouldNotBeEmpty" });
                }
            }

            return true;
        }
    }
}
