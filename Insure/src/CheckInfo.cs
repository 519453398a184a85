/*
 * Groups thirty double amounts and one int, qedz, into a single value type with public fields.
 * Being a struct, a new or default instance starts with every amount at 0.0 and qedz at 0, and
 * assigning it copies all fields, so changing a copy leaves the source unchanged.
 */
namespace Insure
{
    public struct CheckInfo
    {
        public double jb_zf;
        public double jb_bfzf;
        public double jb_qfx;
        public double jb_blzf;
        public double jb_tczf;
        public double jb_gzzf;
        public double jb_gefy;
        public double bc_gf_hgfy;
        public double bc_gf_blzf;
        public double bc_gf_bbpf;
        public double bc_ge_hgfy;
        public double bc_ge_blzf;
        public double bc_ge_bbpf;
        public double bc_ge_qtzf;
        public double gwy_hgfy;
        public double gwy_pf1;
        public double gwy_pf2;
        public double gwy_pf3;
        public double gwy_pf4;
        public double gwy_hjpf;
        public double gwy_qtzf;
        public double jb_zje;
        public double jb_cdzh;
        public double jb_one_blzf;
        public double jb_one_tczf;
        public double jb_two_blzf;
        public double jb_two_tczf;
        public double jb_thr_blzf;
        public double jb_thr_tczf;
        public int qedz;
        public double yyfd;
    }
}
