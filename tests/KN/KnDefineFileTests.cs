/*
 * Asks both YAML readers, the data one and the edit one for "update", for a namespace and form
 * that have no define file. Both must set the same message through their ref error argument.
 */
using KN_Common;
using Xunit;

namespace Tests.KN
{
    public class KnDefineFileTests
    {
        [Fact]
        public void MissingDefineFileIsReportedAsUnrecognised()
        {
            string dataError = string.Empty, editError = string.Empty;
            Kn_YamlAnalysis.AnalysisDataYaml("Kn_NoSuchNamespace", "Kn_NoSuchForm", ref dataError);
            Kn_YamlAnalysis.AnalysisEditYaml("Kn_NoSuchNamespace", "Kn_NoSuchForm", "update", ref editError);
            Assert.Equal("定义文件不可被识别", dataError);
            Assert.Equal("定义文件不可被识别", editError);
        }
    }
}
