/*
 * Report control kinds: five box types numbered 1 to 5, SubReport as 100.
 */
namespace RaldeRel {
    public enum ReportControlType {
        StaticBox=1,MemoBox=2,SummaryBox=3,SystemVarBox=4,ShapeBox=5,SubReport=100
    }
}
