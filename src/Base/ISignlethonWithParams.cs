/*
 * SetParams receives the value that SignlethonWithParams.Create passes right after constructing
 * the single instance.
 */
namespace Tools.SingletonTool.Base
{
    public interface ISignlethonWithParams<in P>
    {
        void SetParams(P param);
    }
}
