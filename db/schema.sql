-- Schema of the iPos report database (MariaDB/MySQL): the tables and columns that the SQL in
-- 007_IPOSBusiness and the filters built by 008_iPosReportPivotGrid read. No data.
-- Dates are Unix seconds (int), amounts decimal(18,2), ids int, codes and names varchar.
-- Load: mysql ipos < db/schema.sql  (safe to run again).

-- users, rights
CREATE TABLE IF NOT EXISTS admin_user (user_id int PRIMARY KEY, user_code varchar(50), user_name varchar(50), user_name2 varchar(100),
  password varchar(64), user_type int, org_id int, sd_id int, glfw int DEFAULT 0, user_ppgl int DEFAULT 0);
CREATE TABLE IF NOT EXISTS org_acl_action (Id int PRIMARY KEY, pid int, org_id int, zdfw int DEFAULT 0);
CREATE TABLE IF NOT EXISTS zd_acl_action (Id int PRIMARY KEY, pid int, zd_id int);
CREATE TABLE IF NOT EXISTS acl_role_user (user_id int, role_id int);
CREATE TABLE IF NOT EXISTS acl_role_func (role_id int, action_id int, priv_type int);
CREATE TABLE IF NOT EXISTS admin_user_sppp (pid int, pp_id int, pp_mc varchar(100));
CREATE TABLE IF NOT EXISTS coinfo (co_name varchar(100));

-- settings of the extra attributes
CREATE TABLE IF NOT EXISTS com_set_spsx (Id int PRIMARY KEY, xsmc varchar(50), qy int DEFAULT 0, xtmr int DEFAULT 0);
CREATE TABLE IF NOT EXISTS com_set_khsx (Id int PRIMARY KEY, xsmc varchar(50), qy int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_vpsx (Id int PRIMARY KEY, xsmc varchar(50), qy int DEFAULT 0);

-- organisations, shops, customers (com_base_kehu)
CREATE TABLE IF NOT EXISTS com_base_kehu (Id int PRIMARY KEY, pid int, sjkh_id int, khdm varchar(50), khmc varchar(100), zjf varchar(50),
  xzdm int, qy_id int, lb_id int, jgsd2 int DEFAULT 0, arrange int, dpmj decimal(18,2), ygrs int, ty int DEFAULT 0, yc int DEFAULT 0, ycty int DEFAULT 0, qy int DEFAULT 0,
  sx1_id int, sx2_id int, sx3_id int, sx4_id int, sx5_id int, sx6_id int, sx7_id int, sx8_id int, sx9_id int, sx10_id int);
CREATE TABLE IF NOT EXISTS com_base_khxz2ywxz (Id int PRIMARY KEY, xzmc varchar(50), lbmc varchar(50));
CREATE TABLE IF NOT EXISTS com_base_quyu (Id int PRIMARY KEY, qydm varchar(50), qymc varchar(100), bz varchar(200));
CREATE TABLE IF NOT EXISTS com_base_khlb (Id int PRIMARY KEY, lbdm varchar(50), lbmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_khsx1 (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_khsx2 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx3 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx4 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx5 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx6 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx7 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx8 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx9 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS com_base_khsx10 LIKE com_base_khsx1;
CREATE TABLE IF NOT EXISTS region (region_id int PRIMARY KEY, region_name varchar(100));

-- goods (com_base_shangpin) and their attributes
CREATE TABLE IF NOT EXISTS com_base_shangpin (Id int PRIMARY KEY, spdm varchar(50), spmc varchar(100), zjf varchar(50), ty int DEFAULT 0, ssrq int,
  pp_id int, dl_id int, nd_id int, jj_id int, bd_id int, xl_id int, sx_id int,
  sx1_id int, sx2_id int, sx3_id int, sx4_id int, sx5_id int, sx6_id int, sx7_id int, sx8_id int, sx9_id int, sx10_id int,
  sx11_id int, sx12_id int, sx13_id int, sx14_id int, sx15_id int, sx16_id int, sx17_id int, sx18_id int, sx19_id int, sx20_id int,
  bzsj decimal(18,2), sj1 decimal(18,2), sj2 decimal(18,2), sj3 decimal(18,2), sj4 decimal(18,2), sj5 decimal(18,2), sj6 decimal(18,2), sj7 decimal(18,2),
  sj8 decimal(18,2), sj9 decimal(18,2), sj10 decimal(18,2), sj11 decimal(18,2), sj12 decimal(18,2), sj13 decimal(18,2), sj14 decimal(18,2),
  sj15 decimal(18,2), sj16 decimal(18,2), sj17 decimal(18,2), sj18 decimal(18,2), sj19 decimal(18,2), sj20 decimal(18,2));
CREATE TABLE IF NOT EXISTS com_base_pinpai (Id int PRIMARY KEY, ppdm varchar(50), ppmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_dalei (Id int PRIMARY KEY, dlmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_niandu (Id int PRIMARY KEY, ndmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_jijie (Id int PRIMARY KEY, jjmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_boduan (Id int PRIMARY KEY, bdmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_xilie (Id int PRIMARY KEY, xlmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_sexi (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_other (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_fjsx1 (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_fjsx2 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx3 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx4 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx5 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx6 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx7 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx8 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx9 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx10 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx11 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx12 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx13 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx14 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx15 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx16 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx17 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx18 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx19 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_fjsx20 LIKE com_base_fjsx1;
CREATE TABLE IF NOT EXISTS com_base_guige1 (Id int PRIMARY KEY, ggdm varchar(50), ggmc varchar(100));
CREATE TABLE IF NOT EXISTS com_base_guige2 (Id int PRIMARY KEY, ggdm varchar(50), ggmc varchar(100), ggwz1 int, ggwz2 int);
CREATE TABLE IF NOT EXISTS com_base_spgg1 (sp_id int, gg1_id int);
CREATE TABLE IF NOT EXISTS com_base_spgg2 (sp_id int, gg2_id int);

-- members, customers, staff, tills, stock places, payment kinds, currencies
CREATE TABLE IF NOT EXISTS ipos_vip (Id int PRIMARY KEY, vpdm varchar(50), vpmc varchar(100), sj varchar(50), birth date, status int DEFAULT 0,
  xl_id int, lb_id int, qyrq int, zjrq int, dqjf decimal(18,2), xfjf decimal(18,2), xfje decimal(18,2), scje decimal(18,2), xfcs int, xfsl int);
CREATE TABLE IF NOT EXISTS ipos_viplb (Id int PRIMARY KEY, lbdm varchar(50), lbmc varchar(100), zk decimal(18,2), jfje decimal(18,2), jfbl decimal(18,2), czk int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_hyxl (Id int PRIMARY KEY, xlmc varchar(100));
CREATE TABLE IF NOT EXISTS ipos_vpsx1 (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS ipos_vpsx2 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx3 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx4 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx5 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx6 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx7 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx8 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx9 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx10 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx11 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx12 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx13 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx14 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vpsx15 LIKE ipos_vpsx1;
CREATE TABLE IF NOT EXISTS ipos_vplsz (dy_id int, czmc varchar(50), czsj int);
CREATE TABLE IF NOT EXISTS ipos_customer (Id int PRIMARY KEY, gkdm varchar(50), gkmc varchar(100), VIP int DEFAULT 0, sr1 int, jdrq int, xb int,
  sj varchar(50), email varchar(100), yb varchar(20), dz varchar(200), city_id int, province_id int, dy_id int, zd_id int, org_id int,
  dqjf decimal(18,2), xfjf decimal(18,2), xfje decimal(18,2), scje decimal(18,2), xfcs int, xfsl int);
CREATE TABLE IF NOT EXISTS ipos_dianyuan (Id int PRIMARY KEY, dydm varchar(50), dymc varchar(100), xb int, dylx int, zd_id int, ty int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_dianyuanzd (pid int, zd_id int);
CREATE TABLE IF NOT EXISTS ipos_syt (Id int PRIMARY KEY, sytdm varchar(50), sytmc varchar(100), zd_id int);
CREATE TABLE IF NOT EXISTS ipos_kuwei (Id int PRIMARY KEY, kwdm varchar(50), kwmc varchar(100));
CREATE TABLE IF NOT EXISTS ipos_jsfs (Id int PRIMARY KEY, jsdm varchar(50), jsmc varchar(100), jslb int, ty int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_bizhong (Id int PRIMARY KEY, bzmc varchar(50));
CREATE TABLE IF NOT EXISTS ipos_qtxslx (Id int PRIMARY KEY, sxmc varchar(100));
CREATE TABLE IF NOT EXISTS ipos_zdcxd (Id int PRIMARY KEY, djbh varchar(50));
CREATE TABLE IF NOT EXISTS ipos_kbcxd (Id int PRIMARY KEY, djbh varchar(50));
CREATE TABLE IF NOT EXISTS ipos_zdjbb (pid int, tyrq int, jmd int);

-- front-desk retail receipts (qtlsd) with lines, payments and staff shares
CREATE TABLE IF NOT EXISTS ipos_qtlsd (Id int PRIMARY KEY, djbh varchar(50), zd_id int, org_id int, rq int, yyrq int, zdrq int, bz varchar(200),
  vpdm varchar(50), vplb_id int, gkdm varchar(50), gkmc varchar(100), tjr varchar(50), xslx int, syt_id int, syy_id int, dgy_id int DEFAULT 0,
  dgy_list_id varchar(200), dgy_list_dm varchar(200), dgy_list_mc varchar(200), ydjh varchar(50), sckh varchar(50), sczk decimal(18,2),
  wkkh varchar(50), wkzk decimal(18,2), zlje decimal(18,2), fxje decimal(18,2), xpyx int, gd int DEFAULT 0, zf int DEFAULT 0, hz int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_qtlsdmx (Id int PRIMARY KEY, pid int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50),
  gg1mc varchar(100), gg1nt varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), gg3_id int, kw_id int, sl int,
  ckj decimal(18,2), dj decimal(18,2), zk decimal(18,2), je decimal(18,2), je_2 decimal(18,2), xnje decimal(18,2), kl decimal(18,2) DEFAULT 0, cbj decimal(18,2) DEFAULT 0,
  dzbh varchar(50), dzzk decimal(18,2), dgy_list_id varchar(200), dgy_list_dm varchar(200), dgy_list_mc varchar(200),
  sp_status int DEFAULT 0, zdcx_id int DEFAULT 0, kb_id int DEFAULT 0, th_id int, th_sl int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_qtlsdjs (Id int PRIMARY KEY, pid int, js_id int, je decimal(18,2), ss_je decimal(18,2), hl decimal(18,4),
  wb_id int DEFAULT 0, wb_je decimal(18,2), hc_je decimal(18,2), bz_id int, dm varchar(50));
CREATE TABLE IF NOT EXISTS ipos_qtlsdyj (Id int PRIMARY KEY, pid int, dgy_id int, sl int, je decimal(18,2), bzje decimal(18,2), yxsl int);

-- retail sales and returns booked by the office (lsxhd, lsthd)
CREATE TABLE IF NOT EXISTS ipos_lsxhd (Id int PRIMARY KEY, djbh varchar(50), zd_id int, org_id int, kw_id int, rq int, zdrq int, qrrq int,
  bz varchar(200), qr int DEFAULT 0, zdfx int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_lsxhdmx (Id int PRIMARY KEY, pid int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50),
  gg1mc varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), gg3_id int, kw_id int, sl int, ckj decimal(18,2), dj decimal(18,2),
  zk decimal(18,2), je decimal(18,2), vpdm varchar(50), dgy_list_id varchar(200), dgy_list_mc varchar(200));
CREATE TABLE IF NOT EXISTS ipos_lsxhdjs (Id int PRIMARY KEY, pid int, js_id int, je decimal(18,2), hl decimal(18,4), wb_id int DEFAULT 0, wb_je decimal(18,2), hc_je decimal(18,2));
CREATE TABLE IF NOT EXISTS ipos_lsthd LIKE ipos_lsxhd;
CREATE TABLE IF NOT EXISTS ipos_lsthdmx LIKE ipos_lsxhdmx;
CREATE TABLE IF NOT EXISTS ipos_lsthdjs LIKE ipos_lsxhdjs;

-- shop receipts (zdjhd), shop returns and transfers out (zdthd), stock adjustments (zdtzd)
CREATE TABLE IF NOT EXISTS ipos_zdjhd (Id int PRIMARY KEY, djbh varchar(50), djlx int DEFAULT 0, zd_id int, kw_id int, rq int, qrrq int,
  bz varchar(200), qr int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_zdjhdmx (Id int PRIMARY KEY, dj_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50),
  gg1mc varchar(100), gg1nt varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), gg3_id int, sl int, je decimal(18,2));
CREATE TABLE IF NOT EXISTS ipos_zdthd (Id int PRIMARY KEY, djbh varchar(50), djlx int DEFAULT 0, zd_id int, yhzd_id int, org_id int, kw_id int,
  rq int, qrrq int, ysrq int, bz varchar(200), zdr varchar(50), qr int DEFAULT 0, zf int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_zdthdmx (Id int PRIMARY KEY, dj_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50),
  gg1mc varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), gg3_id int, gg3dm varchar(50), gg3mc varchar(100), sl int,
  ckj decimal(18,2), bzj decimal(18,2), zk decimal(18,2), je decimal(18,2));
CREATE TABLE IF NOT EXISTS ipos_zdthdmx2 LIKE ipos_zdthdmx;
CREATE TABLE IF NOT EXISTS ipos_zdtzd (Id int PRIMARY KEY, djbh varchar(50), zd_id int, kw_id int, rq int, bz varchar(200), qr int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_zdtzdmx (Id int PRIMARY KEY, dj_id int, sp_id int, gg1_id int, gg2_id int, gg3_id int, sl int, je decimal(18,2));

-- stock movements per document kind (…tj): one row per goods line
CREATE TABLE IF NOT EXISTS ipos_qtlsdtj (org_id int, zd_id int, kw_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int,
  gg1nt varchar(100), gg2_id int, gg3_id int, sl int, je decimal(18,2), ckj decimal(18,2), rq int, qrrq int, djlx int DEFAULT 0, qr int DEFAULT 0, ys int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_lsxhdtj LIKE ipos_qtlsdtj;
CREATE TABLE IF NOT EXISTS ipos_lsthdtj LIKE ipos_qtlsdtj;
CREATE TABLE IF NOT EXISTS ipos_zdjhdtj LIKE ipos_qtlsdtj;
CREATE TABLE IF NOT EXISTS ipos_zdthdtj LIKE ipos_qtlsdtj;
CREATE TABLE IF NOT EXISTS ipos_zdtzdtj LIKE ipos_qtlsdtj;
CREATE TABLE IF NOT EXISTS ipos_zdykdtj (org_id int, zd_id int, outkw_id int, inkw_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int,
  gg1nt varchar(100), gg2_id int, gg3_id int, sl int, je decimal(18,2), ckj decimal(18,2), rq int, qrrq int, djlx int DEFAULT 0, qr int DEFAULT 0, ys int DEFAULT 0);

-- stock on hand
CREATE TABLE IF NOT EXISTS ipos_spkcb (zd_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50), gg1mc varchar(100),
  gg1nt varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), sl int, sl_2 int);

-- stock counts
CREATE TABLE IF NOT EXISTS ipos_pdrwd (Id int PRIMARY KEY, djbh varchar(50), rq int, bz varchar(200));
CREATE TABLE IF NOT EXISTS ipos_zdpdd (Id int PRIMARY KEY, pid int, djbh varchar(50), zd_id int, kw_id int, quwei varchar(50), qr int DEFAULT 0, zf int DEFAULT 0);
CREATE TABLE IF NOT EXISTS ipos_zdpddmx (Id int PRIMARY KEY, dj_id int, sp_id int, spdm varchar(50), spmc varchar(100), gg1_id int, gg1dm varchar(50),
  gg1mc varchar(100), gg1nt varchar(100), gg2_id int, gg2dm varchar(50), gg2mc varchar(100), sl int, sl_1 int, sl_2 int, ckj decimal(18,2), dj decimal(18,2));

-- customer purchases, split over ten tables
CREATE TABLE IF NOT EXISTS ipos_gkxfmx0 (lxdj varchar(50), xfsj int, zd_id int, zddm varchar(50), zdmc varchar(100), vpdm varchar(50), gkdm varchar(50),
  gkmc varchar(100), dgy_mc varchar(200), sp_id int, spdm varchar(50), spmc varchar(100), gg1dm varchar(50), gg1mc varchar(100), gg1nt varchar(100),
  gg2dm varchar(50), gg2mc varchar(100), sl int, ckj decimal(18,2), zk decimal(18,2), je decimal(18,2));
CREATE TABLE IF NOT EXISTS ipos_gkxfmx1 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx2 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx3 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx4 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx5 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx6 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx7 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx8 LIKE ipos_gkxfmx0;
CREATE TABLE IF NOT EXISTS ipos_gkxfmx9 LIKE ipos_gkxfmx0;

-- shop results
CREATE TABLE IF NOT EXISTS ipos_xsjlb (zd_id int, rq int, rj int DEFAULT 0, xssl int, ltsl int, xsje decimal(18,2), bzje decimal(18,2));
CREATE TABLE IF NOT EXISTS ipos_zdyjb_day (zd_id int, rq int, yxxp int, yxsl int);
CREATE TABLE IF NOT EXISTS ipos_zdyjb2 (zd_id int, nd int, mn int, lssl int, lsje decimal(18,2), ltsl int, ltje decimal(18,2), zbje decimal(18,2),
  xsje decimal(18,2), bzje decimal(18,2), xpsl int, gksl int, xzvp int, xpsl_vp int, lssl_vp int, lsje_vp decimal(18,2), ltsl_vp int, ltje_vp decimal(18,2));

-- current prices per shop: ipos_xsj_NN, NN = the last two digits of the shop id
CREATE TABLE IF NOT EXISTS ipos_xsj_00 (zd_id int, sp_id int, xsj decimal(18,2), begintime int, endtime int);
CREATE TABLE IF NOT EXISTS ipos_xsj_01 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_02 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_03 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_04 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_05 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_06 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_07 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_08 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_09 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_10 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_11 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_12 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_13 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_14 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_15 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_16 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_17 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_18 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_19 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_20 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_21 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_22 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_23 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_24 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_25 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_26 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_27 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_28 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_29 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_30 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_31 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_32 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_33 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_34 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_35 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_36 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_37 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_38 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_39 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_40 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_41 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_42 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_43 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_44 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_45 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_46 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_47 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_48 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_49 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_50 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_51 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_52 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_53 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_54 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_55 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_56 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_57 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_58 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_59 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_60 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_61 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_62 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_63 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_64 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_65 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_66 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_67 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_68 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_69 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_70 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_71 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_72 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_73 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_74 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_75 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_76 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_77 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_78 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_79 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_80 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_81 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_82 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_83 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_84 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_85 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_86 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_87 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_88 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_89 LIKE ipos_xsj_00;
CREATE TABLE IF NOT EXISTS ipos_xsj_90 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_91 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_92 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_93 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_94 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_95 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_96 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_97 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_98 LIKE ipos_xsj_00; CREATE TABLE IF NOT EXISTS ipos_xsj_99 LIKE ipos_xsj_00;
