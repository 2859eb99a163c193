using System.Collections.Generic;

namespace Mileria.GXW3.Standard.Dialog
{
    /// <summary>
    /// A special tool dialog as the host program drives it: it hands the data in, shows the
    /// dialog, takes the data back and ends it.
    /// </summary>
    public interface ISpecialToolDialog
    {
        bool Initialize(Dictionary<string, List<string>> szInputDataDic);

        Dictionary<string, List<string>> GetOutputData();

        void Terminate();
    }
}
