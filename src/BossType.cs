/// <summary>Boss fish types; their paths are the fish path root's boss children named "path"+type (+"_"+n).</summary>
public enum BossType
{
    bossdaxingchongzi = 30,
    bossdaxingchongzi2 = 31,
    qianting = 32,
}
