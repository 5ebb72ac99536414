-- CostSys database schema for PostgreSQL 15 + orafce (loaded by scripts/db.sh into database costsys).
-- Tables and columns as the code (Smark entities in 006, raw SQL in 004) names them, unquoted (lower case).
-- Types: C# int -> integer, double -> numeric, string -> varchar (dates and times are text, as the code writes
-- them), byte[] -> bytea; flag/code columns that the SQL compares with numbers (delete_flag = 0, k2_flag = 2, ...)
-- are numeric so that both flag = 0 and flag = '0' work. No foreign keys; no NOT NULL beyond the primary keys.

-- Create the objects in public (the database's search path starts with orafce's schema "oracle").
set search_path = public, oracle, pg_catalog;

-- BAS_
create table bas_announcement (
  announcement_id integer primary key,
  announcement_title varchar,
  announcement_content varchar,
  announcement_time varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  status varchar,
  img_src varchar
);
create table bas_assess (
  assess_id integer primary key,
  delete_flag numeric,
  assess_display_id varchar,
  assess_name varchar,
  assess_par_id integer,
  oper_id integer,
  oper_time varchar
);
create table bas_assess_check (
  assess_check_id integer primary key,
  delete_flag numeric,
  assess_check_name varchar,
  assess_check_display_id varchar,
  assess_id integer,
  oper_id integer,
  oper_time varchar,
  assess_type varchar,
  assess_check_desc varchar
);
create table bas_balcony (
  balcony_id integer primary key,
  balcony_display_id varchar,
  balcony_name varchar,
  balcony_layers integer,
  balcony_element integer,
  status varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  obj_id integer,
  is_park varchar
);
create table bas_balcony_element (
  element_id integer primary key,
  balcony_id integer,
  element_display_id integer,
  element_name varchar,
  element_familys integer,
  delete_flag numeric
);
create table bas_bank_info (
  accname varchar,
  account varchar,
  bankdocname varchar,
  banktype varchar,
  unitcode varchar,
  unitname varchar
);
create table bas_company (
  company_id integer primary key,
  delete_flag numeric,
  company_name varchar,
  parent_id integer,
  dept_flag numeric,
  oper_id integer,
  oper_time varchar,
  company_display_id varchar,
  managementsystem varchar,
  ec_display_id varchar
);
create table bas_contract_plan (
  plan_id integer primary key,
  delete_flag numeric,
  plan_name varchar,
  plan_display_id varchar,
  oper_id integer,
  oper_time varchar
);
create table bas_control_account (
  control_id integer primary key,
  delete_flag numeric,
  account_id integer,
  control_flag varchar,
  control_type varchar,
  oper_id integer,
  oper_time varchar,
  control_display_id varchar
);
create table bas_control_sub_type (
  sub_type_no varchar,
  type_no varchar,
  sub_type_name varchar,
  usable_flag numeric,
  managementsystemid varchar
);
create table bas_control_type (
  managementsystemid varchar,
  type_no varchar,
  type_name varchar,
  usable_flag numeric
);
create table bas_cost (
  cost_code varchar,
  cost_name varchar
);
create table bas_cost_account (
  account_id integer primary key,
  delete_flag numeric,
  account_display_id varchar,
  account_name varchar,
  account_par_id integer,
  oper_id integer,
  oper_time varchar,
  main_id integer
);
create table bas_cost_account_main (
  account_main_id integer,
  delete_flag numeric,
  account_main_name varchar,
  oper_id integer,
  oper_time varchar
);
create table bas_cost_contract_plan (
  plan_detail_id integer primary key,
  plan_id integer,
  par_id integer,
  plan_detail_display_id varchar,
  plan_detail_name varchar,
  contract_type varchar,
  apportion_type varchar,
  type varchar,
  price_percent varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  ismain varchar default '1'
);
create table bas_cost_contract_plan_main (
  plan_id integer primary key,
  plan_type varchar,
  plan_name varchar,
  statue numeric,
  version_no varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table bas_debit_info (
  contractcode varchar,
  contractname varchar,
  debitcorpname varchar,
  contractamount numeric,
  begindate varchar,
  enddate varchar
);
create table bas_dept (
  dept_id integer primary key,
  delete_flag numeric,
  dept_name varchar,
  company_id integer,
  oper_id integer,
  oper_time varchar
);
create table bas_handling_type (
  type_no varchar,
  type_name varchar,
  usable_flag numeric,
  type_desc varchar,
  item_flag varchar,
  managementsystemid varchar
);
create table bas_houses (
  houses_id integer primary key,
  houses_display_id varchar,
  houses_name varchar,
  balcony_id integer,
  room_no varchar,
  element integer,
  houses_type varchar,
  building_area numeric,
  inner_area numeric,
  pool_area numeric,
  sales_area numeric,
  unit_price numeric,
  total_price numeric,
  status numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  old_unit_price numeric,
  old_total_price numeric,
  obj_id integer
);
create table bas_inputinfo (
  code varchar,
  name varchar,
  pk_inoutbusiclass varchar,
  pk_parent varchar,
  plan_type varchar,
  prj_sob varchar
);
create table bas_mailuser (
  user_id integer primary key,
  delete_flag numeric,
  user_name varchar,
  obj_id integer,
  dept varchar,
  phone varchar,
  e_mail varchar
);
create table bas_managementsystem (
  id integer primary key,
  delete_flag numeric,
  display_id varchar,
  system_name varchar
);
create table bas_menu (
  menu_id integer primary key,
  menu_name varchar,
  menu_par_id integer,
  menu_img_index varchar,
  have_child varchar,
  module_type varchar,
  menu_type varchar,
  web_menu varchar
);
create table bas_mid_account (
  mid_account_id integer primary key,
  mid_account_display_id varchar,
  mid_account_name varchar,
  mid_account_par_id integer,
  delete_flag numeric
);
create table bas_ncdept_info (
  code varchar,
  deptcode varchar,
  deptname varchar
);
create table bas_nck2_proinfo (
  code varchar,
  name varchar,
  pid varchar,
  pk_defdoc varchar
);
create table bas_no_contract_sub_type (
  sub_type_no varchar,
  type_no varchar,
  sub_type_name varchar,
  usable_flag numeric,
  managementsystemid varchar
);
create table bas_no_contract_type (
  type_no varchar,
  type_name varchar,
  usable_flag numeric,
  type_desc varchar,
  managementsystemid varchar
);
create table bas_obj_user_role (
  id integer primary key,
  delete_flag numeric,
  obj_id integer,
  user_id integer,
  oper_id integer,
  oper_time varchar,
  is_key varchar
);
create table bas_plan (
  plan_id integer primary key,
  delete_flag numeric,
  plan_display_id varchar,
  plan_name varchar,
  account_id integer,
  oper_id integer,
  oper_time varchar
);
create table bas_proinfo (
  code varchar,
  name varchar,
  pk_defdoc varchar,
  pid varchar,
  obj_display_id varchar,
  delete_flag numeric
);
create table bas_qk_sub_type (
  sub_type_no varchar,
  type_no varchar,
  sub_type_name varchar,
  usable_flag numeric,
  managementsystemid varchar
);
create table bas_qk_type (
  type_no varchar,
  type_name varchar,
  usable_flag numeric,
  type_desc varchar,
  managementsystemid varchar
);
create table bas_role (
  role_id integer primary key,
  delete_flag numeric,
  role_name varchar,
  oper_id integer,
  oper_time varchar
);
create table bas_role_detail (
  id integer primary key,
  delete_flag numeric,
  role_id integer,
  menu_id integer,
  menu_new_flag numeric,
  menu_modify_flag numeric,
  menu_delete_flag numeric,
  menu_query_flag numeric
);
create table bas_role_type (
  role_id integer primary key,
  role_type varchar,
  type_flag varchar,
  user_id integer,
  usable_flag numeric
);
create table bas_role_user (
  id integer primary key,
  delete_flag numeric,
  role_id integer,
  user_id integer
);
create table bas_supply (
  supply_id integer primary key,
  supply_sap_id varchar,
  delete_flag numeric,
  supply_name varchar,
  supply_person varchar,
  supply_cardno varchar,
  supply_type varchar,
  bank_account varchar
);
create table bas_supplybankinfo (
  accname varchar,
  bankname varchar,
  banknum varchar,
  banktype varchar,
  supply_code varchar,
  supply_name varchar
);
create table bas_sys_params (
  param_id integer primary key,
  delete_flag numeric,
  param_name varchar,
  param_type varchar,
  param_value varchar,
  param_desc varchar,
  oper_id integer,
  oper_time varchar
);
create table bas_user (
  user_id integer primary key,
  delete_flag numeric,
  user_name varchar,
  company_id integer,
  dept_id integer,
  oper_id integer,
  oper_time varchar,
  password varchar,
  user_no varchar,
  login_name varchar,
  project_items integer,
  isleave numeric
);
create table bas_user_defaultobj (
  user_id integer,
  obj_id integer,
  company_id integer
);
create table bas_user_frontpage (
  page_type varchar,
  user_id integer
);
create table bas_version (
  version_no varchar,
  create_date varchar,
  status varchar
);
create table bas_yt (
  yt_id integer primary key,
  yt_display_id varchar,
  delete_flag numeric,
  yt_name varchar,
  oper_id integer,
  oper_time varchar
);
create table bas_yt_account (
  yt_id integer primary key,
  delete_flag numeric,
  yt_display_id varchar,
  yt_name varchar,
  account_id integer,
  oper_id integer,
  oper_time varchar,
  obj_id integer,
  cost_sum numeric,
  change_sum numeric,
  remark varchar,
  source_type varchar,
  apportion_sum numeric,
  par_id integer
);

-- CONTRACT_
create table contract_account_update (
  au_id integer primary key,
  au_display_id varchar,
  obj_id integer,
  company_id integer,
  requestpay_id integer,
  old_partner_unit varchar,
  old_bank_account varchar,
  old_cardno varchar,
  partner_unit varchar,
  bank_account varchar,
  partner_card_no varchar,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  jblx varchar,
  processid varchar
);
create table contract_allot (
  contract_id integer,
  obj_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  par_id integer,
  obj_type numeric
);
create table contract_cgdd (
  requestpay_id integer,
  ddh varchar,
  ddrq varchar,
  gys varchar,
  cgy varchar,
  cgbm varchar,
  zje numeric,
  dhje numeric,
  rkje numeric,
  fpje numeric,
  wkp numeric,
  sqje numeric,
  ddwsq numeric,
  fpwsq numeric,
  fkje numeric,
  ddwfk numeric,
  fpwfk numeric,
  gsid varchar,
  xmid varchar,
  real_sum numeric,
  apply_sum numeric,
  ddbcqkje numeric,
  ddwqkje numeric,
  ddfpwqkje numeric,
  ddbckkje numeric,
  ddbcfkje numeric,
  ddyfje numeric,
  delete_flag numeric,
  ntotalastnum numeric
);
create table contract_cgdd_pay (
  pay_id integer,
  requestpay_id integer,
  ddh varchar,
  ddbcfkje numeric,
  ddyfje numeric,
  delete_flag numeric
);
create table contract_change (
  contract_change_id integer primary key,
  delete_flag numeric,
  contract_change_display_id varchar,
  contract_change_name varchar,
  contract_change_type numeric,
  contract_change_reason varchar,
  obj_id integer,
  stage numeric,
  change_declear_sum numeric,
  k2_flag numeric,
  k2_time varchar,
  k2_sum numeric,
  confirm_flag varchar,
  confirm_time varchar,
  confirm_sum_flag varchar,
  confirm_sum_time varchar,
  confirm_sum numeric,
  remark varchar,
  oper_id integer,
  oper_time varchar,
  professional varchar,
  reasontype varchar,
  change_unit varchar,
  change_range varchar,
  cost_vest varchar,
  fee_return numeric,
  fee_add numeric,
  process_impact varchar,
  gh_flag varchar,
  xmsp numeric,
  syqk numeric,
  syje numeric,
  processid varchar
);
create table contract_change_detail (
  glide_no integer primary key,
  contract_change_id integer,
  contract_id integer,
  delete_flag numeric,
  bulid_unit varchar,
  share_fee numeric,
  contract_description varchar,
  unit_type varchar,
  generate_flag numeric
);
create table contract_confirm_flow (
  contract_confirm_id integer primary key,
  contract_change_id integer,
  k2_flag numeric,
  k2_time varchar,
  k2_sum numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  contract_confirm_display_id varchar,
  contract_contact_id integer,
  finish_date varchar,
  obj_id integer,
  processid varchar
);
create table contract_confirm_sum_flow (
  contract_confirm_sum_id integer primary key,
  contract_confirm_id integer,
  contract_change_id integer,
  confirm_declear_sum numeric,
  k2_flag numeric,
  k2_time varchar,
  k2_sum numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table contract_contact_flow (
  contact_id integer primary key,
  delete_flag numeric,
  contact_display_id varchar,
  contract_change_id integer,
  obj_id integer,
  remark varchar,
  contract_id integer,
  cc_unit varchar,
  professional varchar,
  accept_sum numeric,
  change_unit varchar,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  gh_flag varchar,
  lx_type numeric,
  sx_type numeric,
  isread varchar,
  read_time varchar,
  img_src varchar,
  file_path bytea,
  img_src_b bytea,
  change_contract_id integer,
  finish_date varchar,
  processid varchar,
  change_range varchar,
  change_glideno integer
);
create table contract_contact_img (
  contact_id integer,
  img_src bytea,
  delete_flag numeric
);
create table contract_contact_return (
  glide_no integer primary key,
  contact_id integer,
  change_unit varchar,
  return_date varchar,
  return_status varchar,
  oper_id integer,
  oper_time varchar,
  source_flag integer,
  processid varchar,
  delete_flag numeric default 0,
  k2_flag numeric,
  k2_time varchar
);
create table contract_contact_return_file (
  file_id integer primary key,
  return_id integer,
  file_name varchar,
  file_path varchar
);
create table contract_contact_user (
  user_id integer primary key,
  user_name varchar,
  user_type varchar,
  user_supply_id integer,
  user_phone varchar,
  user_openid varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table contract_detail_hr (
  contract_detail_id integer,
  contract_id integer,
  obj_id integer,
  company_id integer,
  partner_unit varchar,
  partner_person varchar,
  partner_card_no varchar,
  bank_account varchar,
  pay_type varchar,
  usable_sum numeric,
  contract_date varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  partnerb_unit varchar,
  pay_date varchar,
  remark varchar,
  contract_info_id integer
);
create table contract_fee_approval_flow (
  fee_approval_id integer primary key,
  fee_appr_display_id varchar,
  contract_id integer,
  contract_change_id integer,
  obj_id integer,
  remark varchar,
  contact_id integer,
  review_price_type numeric,
  declear_fee numeric,
  ht_fee numeric,
  confirm_fee numeric,
  change_fee numeric,
  review_instructions varchar,
  change_unit varchar,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  gh_flag varchar,
  delete_flag numeric,
  approval_type varchar,
  processid varchar
);
create table contract_fee_confirm_detail (
  glide_no integer primary key,
  fee_confirm_id integer,
  delete_flag numeric,
  build_unit varchar,
  contract_id integer,
  cut_fee numeric,
  remark varchar
);
create table contract_fee_confirm_flow (
  fee_confirm_id integer primary key,
  fee_display_id varchar,
  contract_confirm_id integer,
  declear_fee numeric,
  confirm_fee numeric,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  obj_id integer,
  remark varchar,
  change_result numeric,
  contact_id integer,
  gh_flag varchar,
  processid varchar
);
create table contract_info (
  c_guid varchar,
  contract_id integer primary key,
  contract_display_id varchar,
  obj_id integer,
  company_id integer,
  contract_name varchar,
  contract_type varchar,
  partnerb_unit varchar,
  partnerb_person varchar,
  partnerc_unit varchar,
  partnerc_person varchar,
  contract_nature numeric,
  ismain varchar,
  main_contract_id integer,
  no_contract_flag numeric,
  contract_sum numeric,
  nocost_sum numeric,
  supply_sum numeric,
  usable_sum numeric,
  contract_date varchar,
  plan_desc varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  remark varchar,
  oper_id integer,
  oper_time varchar,
  partnera_unit varchar,
  partnera_person varchar,
  contract_sub_type varchar,
  plan_payfee_date varchar,
  mid_account_id integer,
  gh_flag varchar,
  cross_flag numeric,
  execute_flag numeric,
  partnerb_card_no varchar,
  partnerc_card_no varchar,
  main_contract_display_id varchar,
  contract_pages integer,
  bank_accountb varchar,
  bank_accountc varchar,
  nopay_flag varchar,
  eft_flag varchar,
  refund_flag varchar,
  create_k2_flag varchar,
  payment_type varchar,
  change_flag varchar,
  ispurchase numeric,
  purchase_id varchar,
  isframe numeric,
  temp_flag varchar,
  purchase_flag varchar,
  dept varchar,
  linkuser varchar,
  linkphone varchar,
  period varchar,
  begindate varchar,
  enddate varchar,
  warnning_flag varchar,
  amortization_flag varchar,
  tax varchar,
  bill_type numeric,
  deposit numeric,
  purchase_type varchar,
  cost_attr varchar,
  processid varchar,
  zc_processid varchar,
  zc_settlement_fee numeric,
  zc_flag varchar,
  zc_remark varchar,
  js_flag varchar
);
create table contract_info_hr (
  contract_id integer,
  contract_display_id varchar,
  obj_id integer,
  company_id integer,
  no_contract_flag numeric,
  contract_name varchar,
  contract_type varchar,
  contract_sub_type varchar,
  partner_unit varchar,
  contract_date varchar,
  usable_sum numeric,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  ex1 varchar,
  ex2 varchar
);
create table contract_owner_link (
  contract_link_id integer,
  contract_link_display_id varchar,
  contract_link_name varchar,
  obj_id varchar,
  contract_id varchar,
  contract_change_id varchar,
  partnera_unit varchar,
  partnerb_unit varchar,
  sponsor varchar,
  sponsor_date varchar,
  professional varchar,
  future_sum numeric,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  remark varchar
);
create table contract_pay (
  pay_id integer primary key,
  pay_display_id varchar,
  obj_id integer,
  company_id integer,
  urgent_flag numeric,
  contract_request_flag varchar,
  requestpay_id integer,
  erp_flag varchar,
  partner_unit varchar,
  bank_account varchar,
  partner_card_no varchar,
  fund_type varchar,
  inout_account varchar,
  remark varchar,
  oper_id integer,
  oper_time varchar,
  pay_sum numeric,
  delete_flag numeric,
  k2_flag numeric,
  k2_time varchar,
  hs_type varchar,
  hs_name varchar,
  js_type numeric,
  inout_name varchar,
  partner_unit_code varchar,
  deptcode varchar,
  contractcode varchar,
  dk_partner_unit varchar,
  dk_bank_account varchar,
  dk_partner_card_no varchar,
  taxrate varchar,
  taxamount numeric,
  processid varchar,
  payment_type_id integer
);
create table contract_pay_bill (
  glide_no integer primary key,
  pay_id integer,
  bill_type numeric,
  bill_number varchar,
  bill_fee numeric,
  remark varchar,
  delete_flag numeric,
  bill_date varchar,
  acceptor varchar,
  acceptor_account varchar,
  acceptor_bankname varchar,
  acceptor_card varchar,
  bill_name varchar,
  security_rate numeric,
  security_money numeric,
  exposure_money numeric,
  poundage_rate numeric,
  poundage_money numeric,
  businesstype numeric,
  typeno numeric
);
create table contract_pay_plan (
  glide_no integer primary key,
  delete_flag numeric,
  contract_id integer,
  remark varchar,
  pay_date varchar,
  pay_percent numeric,
  pay_sum numeric,
  ino integer
);
create table contract_pay_settlement (
  settlement_id varchar,
  settlement_display_id varchar,
  requestpay_id integer,
  ncc_status varchar,
  parmal_money numeric,
  bill_maker varchar,
  oper_time varchar,
  delete_flag numeric
);
create table contract_plan (
  glide_no integer primary key,
  delete_flag numeric,
  contract_id integer,
  pro_plan_id integer,
  curr_plan_sum numeric,
  source_flag numeric,
  oper_id integer,
  oper_time varchar,
  fee_approval_id integer,
  except_sum numeric,
  except_type varchar
);
create table contract_plan_apportion (
  apportion_id integer primary key,
  apportion_sum numeric,
  delete_flag numeric,
  glide_no integer,
  oper_id integer,
  oper_time varchar,
  yt_id integer
);
create table contract_requestpay (
  requestpay_id integer primary key,
  requestpay_display_id varchar,
  obj_id integer,
  company_id integer,
  contract_id integer,
  no_contract_flag numeric,
  requestpay_type varchar,
  subitem varchar,
  production_value numeric,
  withhold_flag numeric,
  requestpay_sum numeric,
  withhold_sum numeric,
  real_sum numeric,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  apply_sum numeric,
  partnerb_unit varchar,
  bank_accountb varchar,
  partnerb_card_no varchar,
  weekplan_flag numeric,
  total_production_value numeric,
  total_real_sum numeric,
  total_withhold_sum numeric,
  total_pay_sum numeric,
  person_flag varchar,
  hs_type varchar,
  sz_type varchar,
  hs_name varchar,
  sz_name varchar,
  payment_type numeric,
  rate varchar,
  approved_payable_sum numeric,
  partnera_unit varchar,
  bank_accountb_contract varchar,
  partnerb_card_no_contract varchar,
  supply_sap_id varchar,
  ispurchase numeric,
  purchase_id varchar,
  isprepaid numeric,
  total_dd_real_sum numeric,
  total_dd_apply_sum numeric,
  account_cycle varchar,
  processid varchar,
  taxrate varchar,
  taxamount numeric,
  fkzy varchar,
  pay_source numeric,
  ncc_status varchar,
  ncc_count integer,
  asset_type varchar
);
create table contract_requestpay_detail_hr (
  requestpay_detail_id integer primary key,
  requestpay_id integer,
  partnerb_unit varchar,
  partnerb_card_no varchar,
  bank_accountb varchar,
  real_sum numeric,
  remark varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  pay_date varchar,
  info_hr_detail_id integer,
  contract_requestpay_id integer
);
create table contract_requestpay_hr (
  requestpay_id integer primary key,
  requestpay_display_id varchar,
  obj_id integer,
  company_id integer,
  contract_id integer,
  no_contract_flag numeric,
  requestpay_type varchar,
  subitem varchar,
  supply_sap_id varchar,
  hs_type varchar,
  hs_name varchar,
  sz_type varchar,
  sz_name varchar,
  payment_type varchar,
  partner_unit varchar,
  real_sum numeric,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  jblx varchar,
  processid varchar
);
create table contract_requestpay_paydetail (
  glide_no integer primary key,
  requestpay_id integer,
  delete_flag numeric,
  pay_condition varchar,
  pay_scale numeric,
  pay_can_sum numeric,
  pay_sum numeric,
  contract_plan_id integer,
  contract_id integer
);
create table contract_requestpay_paytype (
  payment_type_id integer primary key,
  requestpay_id integer,
  payment_type_name varchar,
  apply_sum numeric,
  partner_unit varchar,
  partner_unit_name varchar,
  bank_account varchar,
  partner_card_no varchar,
  pay_status varchar,
  delete_flag numeric
);
create table contract_requestpay_withhold (
  glide_no integer,
  withhold_id integer,
  withhold_type varchar,
  withhold_sum numeric,
  delete_flag numeric,
  requestpay_id integer,
  contract_id integer
);
create table contract_settlement (
  settlement_id integer primary key,
  settlement_display_id varchar,
  obj_id integer,
  company_id integer,
  contract_id integer,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  contract_sum numeric,
  nocost_sum numeric,
  usable_sum numeric,
  change_declear_sum numeric,
  apply_sum numeric,
  withhold_sum numeric,
  real_sum numeric,
  requestpay_sum numeric,
  nopay_sum numeric,
  noapply_sum_adjust numeric,
  send_sum numeric,
  authorize_sum numeric,
  htjs_type varchar,
  processid varchar
);
create table contract_settlement_cdetail (
  contractdetail_id integer primary key,
  settlement_id integer,
  noapply_sum_adjust numeric,
  noapply_sum numeric,
  send_sum numeric,
  authorize_sum numeric,
  oper_id integer,
  oper_time varchar,
  contract_id integer,
  is_main integer,
  contract_sum numeric,
  nocost_sum numeric,
  usable_sum numeric,
  change_declear_sum numeric,
  apply_sum numeric,
  withhold_sum numeric,
  real_sum numeric,
  requestpay_sum numeric,
  nopay_sum numeric,
  delete_flag numeric
);
create table contract_settlement_plandetail (
  plandetail_id integer primary key,
  settlement_id integer,
  contract_id integer,
  plan_id integer,
  before_sum numeric,
  back_sum numeric,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric
);
create table contract_sxfyqr (
  fee_confirm_id integer primary key,
  fee_display_id varchar,
  obj_id integer,
  contract_contact_id integer,
  professional varchar,
  finish_date varchar,
  finish_info varchar,
  declear_fee numeric,
  confirm_fee numeric,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  processid varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric
);
create table contract_weekplan (
  weekplan_id integer primary key,
  weekplan_display_id varchar,
  obj_id integer,
  company_id integer,
  begin_date varchar,
  end_date varchar,
  bank_save numeric,
  plan_in numeric,
  plan_out numeric,
  lastweek_paid numeric,
  plan_balance numeric,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  k2_flag numeric,
  k2_time varchar,
  remark varchar,
  weekplan_type varchar,
  processid varchar
);
create table contract_weekplan_bank (
  glide_no integer primary key,
  weekplan_id integer,
  partner_card_no varchar,
  bank_balance numeric,
  delete_flag numeric
);
create table contract_weekplan_income (
  glide_no integer primary key,
  weekplan_id integer,
  income_account varchar,
  income_sum numeric,
  delete_flag numeric
);
create table contract_weekplan_outcome (
  glide_no integer primary key,
  weekplan_id integer,
  contract_request_flag varchar,
  requestpay_id integer,
  requestpay_display_id varchar,
  check_date varchar,
  company_name varchar,
  pay_remark varchar,
  pay_sum numeric,
  delete_flag numeric,
  remark varchar,
  sz_name varchar,
  supply_type varchar,
  plan_type varchar
);
create table contract_weekplan_urgent (
  glide_no integer primary key,
  weekplan_id integer,
  pay_id integer,
  pay_display_id varchar,
  check_date varchar,
  company_name varchar,
  pay_remark varchar,
  pay_sum numeric,
  delete_flag numeric
);
create table contract_withhold (
  withhold_id integer primary key,
  withhold_display_id varchar,
  obj_id integer,
  company_id integer,
  contract_id integer,
  withhold_type varchar,
  withhold_sum numeric,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  htkq_type varchar,
  processid varchar,
  source varchar
);
create table contract_wp_condition (
  condition_id varchar,
  condition_name varchar,
  obj_id integer,
  status numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table contract_wp_condition_detail (
  condition_detail_id varchar,
  condition_id varchar,
  condition_key varchar,
  condition_value varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);

-- COST_
create table cost_expect_flow (
  glide_no integer primary key,
  delete_flag numeric,
  in_flag varchar,
  curr_sum numeric,
  remark varchar,
  obj_id integer,
  prj_plan_id integer
);
create table cost_obj (
  obj_id integer primary key,
  delete_flag numeric,
  obj_name varchar,
  par_id integer,
  company_id integer,
  building_area numeric,
  floor_area numeric,
  sale_area numeric,
  comprising_area numeric,
  oper_id integer,
  oper_time varchar,
  obj_display_id varchar,
  k2_flag numeric,
  k2_time varchar,
  cost_manage integer,
  enable_plan varchar,
  prj_company_id integer,
  prj_company_name varchar,
  prj_sob varchar,
  obj_type numeric,
  pay_company_id integer,
  pay_company_name varchar,
  obj_sort varchar,
  obj_status numeric,
  obj_isnew varchar,
  calculation varchar,
  jl_unit varchar,
  ncc_pay numeric,
  ec_prj_sob varchar
);
create table cost_obj_change_flow (
  glide_no integer primary key,
  obj_id integer,
  old_building_area numeric,
  old_floor_area numeric,
  old_sale_area numeric,
  old_comprising_area numeric,
  new_building_area numeric,
  new_floor_area numeric,
  new_sale_area numeric,
  new_comprising_area numeric,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar
);
create table cost_obj_yt (
  id integer primary key,
  delete_flag numeric,
  obj_id integer,
  yt_id integer,
  building_area numeric,
  floor_area numeric,
  sale_area numeric,
  comprising_area numeric,
  share_type varchar,
  oper_id integer,
  oper_time varchar
);
create table cost_obj_yt_change_flow (
  glide_no integer primary key,
  obj_id integer,
  yt_id integer,
  old_building_area numeric,
  old_floor_area numeric,
  old_sale_area numeric,
  old_comprising_area numeric,
  new_building_area numeric,
  new_floor_area numeric,
  new_sale_area numeric,
  new_comprising_area numeric,
  oper_id integer,
  oper_time varchar
);

-- ERR_
create table err_log (
  err_id integer primary key,
  err_user integer,
  err_time varchar,
  err_type varchar,
  err_msg varchar
);

-- GE_
create table ge_business_shangmao (
  billdate varchar,
  money numeric,
  orgcode varchar,
  orgname varchar
);

-- HOUSES_
create table houses_change (
  change_id integer primary key,
  old_houses_id integer,
  houses_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  remark varchar
);
create table houses_client (
  id integer,
  houses_client_id integer,
  type varchar,
  name varchar,
  cidno varchar,
  phone varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  id_type varchar,
  id_code varchar,
  client_name varchar,
  client_gender varchar,
  come_from varchar,
  flag varchar,
  k2_flag numeric,
  k2_time varchar
);
create table houses_discount (
  id integer,
  houses_discount_id integer,
  type varchar,
  discount_item varchar,
  discount_type varchar,
  discount_fee numeric,
  remark varchar,
  discount_order integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table houses_price (
  price_id integer primary key,
  price_name varchar,
  price_date varchar,
  price_type varchar,
  obj_id integer,
  balcony_name varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table houses_price_detail (
  price_detail_id integer primary key,
  price_id integer,
  houses_id integer,
  unit_price numeric,
  total_price numeric
);
create table houses_receipt (
  receipt_id integer primary key,
  sign_id integer,
  receive_type varchar,
  deposit_fee numeric,
  first_payment_fee numeric,
  mortgage_fee numeric,
  tail_fee numeric,
  receivable_fee numeric,
  real_fee numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  houses_id integer,
  receive_date varchar,
  status varchar,
  remark varchar
);
create table houses_return (
  return_id integer primary key,
  houses_id integer,
  receive_fee numeric,
  return_fee numeric,
  transfer_fee numeric,
  refund_fee numeric,
  remark varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar
);
create table houses_sign (
  sign_id integer primary key,
  houses_id integer,
  pay_type varchar,
  sign_date varchar,
  contract_display_id varchar,
  sign_discount numeric,
  sign_total numeric,
  houses_client_id integer,
  houses_discount_id integer,
  remark varchar,
  delete_falg varchar,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric
);
create table houses_subscription (
  subscription_id integer primary key,
  houses_id integer,
  pay_type varchar,
  subscription_date varchar,
  subscription_no varchar,
  subscription_discount numeric,
  subscription_total numeric,
  houses_client_id integer,
  houses_discount_id integer,
  remark varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar
);

-- MID_
create table mid_account_flow (
  glide_no integer primary key,
  delete_flag numeric,
  obj_id integer,
  contract_id integer,
  mid_account_id integer,
  curr_sum numeric,
  out_flag numeric,
  source_flag numeric
);

-- MSG_
create table msg_center (
  glide_no integer primary key,
  see_flag numeric,
  msg_content varchar,
  img_index varchar,
  send_person integer,
  delete_flag numeric
);

-- PRO_
create table pro_contract_plan (
  pcp_id integer primary key,
  delete_flag numeric,
  obj_id integer,
  plan_id integer,
  oper_id integer,
  oper_time varchar
);
create table pro_contract_plan_account (
  id integer primary key,
  pcp_id integer,
  delete_flag numeric,
  account_id integer,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  plan_sum numeric,
  except_sum numeric,
  remark varchar,
  plan_all_sum numeric
);
create table pro_cost_account (
  id integer primary key,
  delete_flag numeric,
  obj_id integer,
  account_id integer,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar
);
create table pro_cost_assess (
  id integer primary key,
  delete_flag numeric,
  obj_id integer,
  assess_id integer,
  assess_display_id varchar,
  assess_name varchar,
  assess_par_id integer,
  score numeric,
  description varchar,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  is_last varchar
);
create table pro_cost_assess_bid (
  id integer primary key,
  check_id integer,
  bid_id integer,
  delete_flag numeric,
  score numeric,
  score_desc varchar,
  status varchar,
  img_src varchar,
  file_src varchar
);
create table pro_cost_bid (
  bid_id integer primary key,
  delete_flag numeric,
  obj_id integer,
  bid_name varchar,
  bid_desc varchar,
  oper_id integer,
  oper_time varchar
);
create table pro_cost_c_plan_change (
  change_id integer,
  change_display_id varchar,
  obj_id integer,
  p_plan_id integer,
  plan_version varchar,
  old_plan_fee numeric,
  new_plan_fee numeric,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  change_reason varchar,
  delete_flag numeric
);
create table pro_cost_c_plan_change_detail (
  change_detail_id integer,
  change_id integer,
  plan_detail_id integer,
  plan_detail_display_id varchar,
  plan_detail_name varchar,
  cost_sum numeric,
  except_sum numeric,
  old_plan_fee numeric,
  new_plan_fee numeric,
  cost_active numeric,
  cost_change_fee numeric,
  plan_type varchar,
  oper_id integer,
  oper_time varchar,
  delete_flag numeric,
  par_id integer
);
create table pro_cost_contract_plan (
  p_plan_id integer,
  obj_id integer,
  plan_detail_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  plan_fee numeric,
  account_id integer
);
create table pro_cost_control (
  id integer,
  delete_flag numeric,
  obj_id integer,
  account_id integer,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  control_id integer,
  control_flag varchar,
  control_type varchar
);
create table pro_cost_plan (
  glide_no integer,
  delete_flag numeric,
  obj_id integer,
  target_id integer,
  account_id integer,
  plan_id integer,
  plan_sum numeric,
  expect_sum numeric,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  use_sum numeric,
  active_sum numeric,
  yt_id integer,
  approval_active numeric,
  approval_use numeric,
  change_active numeric,
  change_use numeric,
  change_yg_sum numeric,
  contract_active numeric,
  contract_use numeric,
  no_contract_active numeric,
  no_contract_use numeric
);
create table pro_cost_plan_change_flow (
  glide_no integer,
  delete_flag numeric,
  hort_glide_no integer,
  prj_plan_id integer,
  old_plan_sum numeric,
  change_sum numeric
);
create table pro_cost_plan_change_hort (
  glide_no integer primary key,
  delete_flag numeric,
  obj_id integer,
  target_id integer,
  account_id integer,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar,
  change_sum numeric,
  change_glide_no integer,
  change_glide_display_no varchar,
  processid varchar
);
create table pro_cost_target (
  target_id integer primary key,
  delete_flag numeric,
  obj_id integer,
  version_type numeric,
  k2_flag numeric,
  k2_time varchar,
  oper_id integer,
  oper_time varchar
);
create table pro_cost_target_change_flow (
  glide_no integer primary key,
  target_id integer,
  obj_id integer,
  account_id integer,
  hort_glide_no integer,
  old_cost_sum numeric,
  change_sum numeric,
  delete_flag numeric,
  expect_sum numeric
);
create table pro_cost_target_change_hort (
  glide_no integer primary key,
  target_id integer,
  obj_id integer,
  remark varchar,
  k2_flag numeric,
  k2_time varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar,
  change_glide_display_no varchar
);
create table pro_cost_target_detail (
  id integer primary key,
  target_id integer,
  obj_id integer,
  account_id integer,
  cost_sum numeric,
  change_sum numeric,
  except_sum numeric,
  remark varchar,
  active_sum numeric
);

-- S_
create table s_curr_billno (
  bill_type varchar,
  param varchar,
  curr_value varchar
);

-- SYS_
create table sys_notice (
  sys_id integer primary key,
  sys_title varchar,
  sys_context1 varchar,
  sys_context2 varchar,
  sys_context3 varchar,
  sys_status integer,
  sys_lostdate varchar,
  delete_flag numeric
);

-- T_
create table t_dtcb (
  obj_id integer,
  account_id integer,
  account_display_id varchar,
  account_name varchar,
  account_par_id integer,
  cost_sum numeric,
  cost_change_sum numeric,
  contract_active numeric,
  contract_use numeric,
  no_contract_active numeric,
  no_contract_use numeric,
  change_active numeric,
  change_yg_sum numeric,
  change_use numeric,
  cost_active numeric,
  expect_sum numeric,
  approval_use numeric,
  approval_active numeric,
  transfer_fee numeric
);
create table t_dtcb_summary (
  account_name varchar,
  cost_change_sum numeric,
  cost_sum numeric,
  cost_use numeric,
  obj_id integer
);
create table t_dtcb_temp (
  cost_change_sum numeric,
  cost_sum numeric,
  obj_id integer
);
create table t_fee_transfer (
  transfer_id integer primary key,
  transfer_display_id varchar,
  delete_flag numeric,
  in_obj_id integer,
  out_obj_id integer,
  description varchar,
  oper_id integer,
  oper_time varchar,
  k2_flag numeric,
  k2_time varchar,
  in_obj_display_id varchar,
  in_obj_display_name varchar,
  out_obj_display_id varchar,
  out_obj_display_name varchar
);
create table t_fee_transfer_detail (
  transfer_detail_id integer primary key,
  transfer_id integer,
  delete_flag numeric,
  mid_account_id integer,
  yt_id integer,
  transfer_fee numeric
);

-- V_
-- HR salary totals per company and period (CONTRACT INFO_HRDAL.GetV_HR_XZHJ, read when an HR contract is
-- created); the HR system supplies these rows, nothing local derives them, so it is a plain table here.
create table v_hr_xzhj (
  corpcode varchar,
  corpname varchar,
  cyear varchar,
  cperiod varchar,
  f_3 numeric,
  obj_id integer,
  company_id integer,
  managementsystem varchar
);

-- WARNING_
create table warning_condition (
  condition_id integer primary key,
  condition_type varchar,
  managementsystem varchar,
  condition_name varchar,
  status numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table warning_condition_detail (
  condition_detail_id integer primary key,
  condition_id integer,
  condition_level varchar,
  level_flag varchar,
  condition varchar,
  compare varchar,
  compare_minvalue numeric,
  compare_maxvalue numeric,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table warning_condition_role (
  id integer primary key,
  condition_id integer,
  role_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table warning_contract (
  close_description varchar,
  close_time varchar,
  close_username varchar,
  condition_detail_id integer,
  contract_id integer,
  delete_flag numeric,
  id integer,
  new_contractid varchar,
  oper_id varchar,
  oper_time varchar,
  status numeric,
  user_name varchar,
  warning_content varchar,
  warning_date varchar
);
create table warning_role (
  role_id integer primary key,
  role_name varchar,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table warning_role_company (
  id integer primary key,
  role_id integer,
  company_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);
create table warning_role_user (
  id integer primary key,
  role_id integer,
  user_id integer,
  delete_flag numeric,
  oper_id integer,
  oper_time varchar
);

-- WORKFLOW_
create table workflow_base (
  workflow_id integer primary key,
  workflow_type varchar,
  workflow_name varchar,
  role_id integer
);
create table workflow_request (
  glide_no integer primary key,
  workflow_type varchar,
  request_id integer,
  request_name varchar,
  create_id integer,
  create_time varchar,
  curr_user_id integer,
  curr_time varchar,
  state varchar,
  type_flag varchar
);

-- Sequences, as the code names them (select S_X.NEXTVAL from dual -> nextval('s_x'))
create sequence s_bas_announcement;
create sequence s_bas_assess;
create sequence s_bas_assess_check;
create sequence s_bas_company;
create sequence s_bas_contract_plan;
create sequence s_bas_control_account;
create sequence s_bas_control_sub_type;
create sequence s_bas_control_type;
create sequence s_bas_cost_account;
create sequence s_bas_cost_contract_plan;
create sequence s_bas_cost_contract_plan_main;
create sequence s_bas_dept;
create sequence s_bas_houses;
create sequence s_bas_mailuser;
create sequence s_bas_managementsystem;
create sequence s_bas_menu;
create sequence s_bas_mid_account;
create sequence s_bas_no_contract_sub_type;
create sequence s_bas_no_contract_type;
create sequence s_bas_obj_user_role;
create sequence s_bas_plan;
create sequence s_bas_qk_sub_type;
create sequence s_bas_qk_type;
create sequence s_bas_role;
create sequence s_bas_roletype;
create sequence s_bas_role_detail;
create sequence s_bas_role_user;
create sequence s_bas_supply;
create sequence s_bas_sys_params;
create sequence s_bas_user;
create sequence s_bas_yt;
create sequence s_bas_yt_account;
create sequence s_contract_account_update;
create sequence s_contract_change;
create sequence s_contract_change_detail;
create sequence s_contract_confirm_flow;
create sequence s_contract_confirm_sum_flow;
create sequence s_contract_contact_flow;
create sequence s_contract_contact_return;
create sequence s_contract_contact_return_file;
create sequence s_contract_contact_user;
create sequence s_contract_fee_approval_flow;
create sequence s_contract_fee_confirm_detail;
create sequence s_contract_fee_confirm_flow;
create sequence s_contract_info;
create sequence s_contract_pay;
create sequence s_contract_paydetail;
create sequence s_contract_pay_bill;
create sequence s_contract_pay_plan;
create sequence s_contract_plan;
create sequence s_contract_plan_apportion;
create sequence s_contract_requestpay;
create sequence s_contract_requestpay_paytype;
create sequence s_contract_settlement;
create sequence s_contract_settlement_cdetail;
create sequence s_contract_sxfyqr;
create sequence s_contract_weekplan;
create sequence s_contract_weekplan_bank;
create sequence s_contract_weekplan_income;
create sequence s_contract_weekplan_outcome;
create sequence s_contract_weekplan_urgent;
create sequence s_contract_withhold;
create sequence s_cost_obj_change_flow;
create sequence s_cost_obj_yt;
create sequence s_cost_obj_yt_change_flow;
create sequence s_err_log;
create sequence s_houses_price;
create sequence s_houses_price_detail;
create sequence s_mid_account_flow;
create sequence s_pro_contract_plan;
create sequence s_pro_contract_plan_account;
create sequence s_pro_cost_account;
create sequence s_pro_cost_assess;
create sequence s_pro_cost_assess_bid;
create sequence s_pro_cost_bid;
create sequence s_pro_cost_plan_change_hort;
create sequence s_pro_cost_target;
create sequence s_pro_cost_target_change_flow;
create sequence s_pro_cost_target_change_hort;
create sequence s_pro_cost_target_detail;
create sequence s_requestpay_detail_hr;
create sequence s_requestpay_hr;
create sequence s_settlement_plandetail;
create sequence s_warning_condition;
create sequence s_warning_condition_detail;
create sequence s_warning_condition_role;
create sequence s_warning_role;
create sequence s_warning_role_company;
create sequence s_warning_role_user;
create sequence s_workflow_base;
create sequence s_workflow_request;

-- Sequences of the DAL classes added to the code base (GetSequence of BALCONYDAL, BALCONY_ELEMENTDAL,
-- MSG.CENTERDAL, COST.OBJDAL, EXPECT_FLOWDAL, FEE_TRANSFERDAL, HOUSES SUBSCRIPTION/SIGN/RECEIPT/RETURN/CHANGE,
-- PRO COST_CONTROLDAL, COST_PLANDAL, COST_PLAN_CHANGE_FLOWDAL, COST_CONTRACT_PLANDAL, COST_C_PLAN_CHANGEDAL,
-- CONTRACT INFO_HRDAL, OWNER_LINKDAL): S_<TABLE>
create sequence s_bas_balcony;
create sequence s_bas_balcony_element;
create sequence s_msg_center;
create sequence s_cost_obj;
create sequence s_cost_expect_flow;
create sequence s_t_fee_transfer;
create sequence s_t_fee_transfer_detail;
create sequence s_houses_subscription;
create sequence s_houses_sign;
create sequence s_houses_receipt;
create sequence s_houses_return;
create sequence s_houses_change;
create sequence s_houses_client;
create sequence s_houses_discount;
create sequence s_pro_cost_control;
create sequence s_pro_cost_plan;
create sequence s_pro_cost_plan_change_flow;
create sequence s_pro_cost_contract_plan;
create sequence s_pro_cost_c_plan_change;
create sequence s_pro_cost_c_plan_change_detail;
create sequence s_contract_info_hr;
create sequence s_contract_detail_hr;
create sequence s_contract_owner_link;

-- Views

-- v_hs_name: accounting items (核算项目) of a project by display name "code name"
-- (USERDAL.GetProInfo(obj_id, name): select * from v_hs_name where OBJ_ID = ... and name = ...;
-- same rows as USERDAL.GetProInfo(obj_id): the project's own items and their parent items).
create view v_hs_name as
select b.obj_id, a.code, a.code || ' ' || a.name as name, a.pk_defdoc as pk_id, a.pid, a.obj_display_id
  from bas_proinfo a, cost_obj b
 where a.obj_display_id = b.obj_display_id and a.delete_flag = 0
union
select b.obj_id, p.code, p.code || ' ' || p.name, p.pk_defdoc, p.pid, p.obj_display_id
  from bas_proinfo p, bas_proinfo a, cost_obj b
 where p.pk_defdoc = a.pid and a.obj_display_id = b.obj_display_id and a.delete_flag = 0;

-- v_cgddzxqkb: purchase-order execution (采购订单执行情况表), one row per order (ddh) with its contract
-- number (hth), supplier, buyer, project (xmid) and amounts (zje total, fpje invoiced, ddwsq / fpwsq not yet
-- requested); INFODAL.GetPURCHASEList / GetPURCHASEListByContract / GetPURCHASEByID read it as PURCHASEEntity.
-- Plainest form over the order table the code keeps (contract_cgdd): the latest recorded state of each order.
create view v_cgddzxqkb as
select distinct on (c.ddh)
       c.ddh, c.ddrq, c.gys, c.cgy, c.cgbm, i.contract_display_id as hth, c.ntotalastnum,
       c.zje, c.dhje, c.rkje, c.fpje, c.wkp, c.sqje, c.ddwsq, c.fpwsq, c.fkje, c.ddwfk, c.fpwfk, c.gsid, c.xmid
  from contract_cgdd c
  left join contract_requestpay r on r.requestpay_id = c.requestpay_id
  left join contract_info i on i.contract_id = r.contract_id
 where coalesce(c.delete_flag, 0) = 0
 order by c.ddh, c.requestpay_id desc;

-- prc_houses: builds the rooms (bas_houses rows) of one building (楼栋) of a project, called by
-- HOUSESService.PRC_HOUSES -> HOUSESDAL.PRC_HOUSES -> CommonDAL.ExecPro:
--   call prc_houses(v_objid => :obj_id, v_oper_id => :oper_id, v_balcony_id => :balcony_id, v_rtn => null)
-- The building (bas_balcony) has balcony_layers floors and units (bas_balcony_element, element_display_id
-- 1..balcony_element), each unit element_familys rooms per floor. Every room gets
-- room_no = floor || two-digit room (101, 102, ..., 1201), element = the unit number,
-- houses_name = balcony_name-unit-room_no, status 0, delete_flag 0. Rooms that already exist are kept.
-- v_rtn returns the number of rooms the building has afterwards (> 0: done; 0: nothing to build).
create procedure prc_houses(v_objid integer, v_oper_id integer, v_balcony_id integer, inout v_rtn numeric)
language plpgsql as $$
declare
  b record;
  e record;
  v_floor integer;
  v_room integer;
  v_room_no varchar;
begin
  select * into b from bas_balcony
   where balcony_id = v_balcony_id and obj_id = v_objid and coalesce(delete_flag, 0) = 0;
  if not found then
    v_rtn := 0;
    return;
  end if;
  for e in select * from bas_balcony_element
            where balcony_id = v_balcony_id and coalesce(delete_flag, 0) = 0
            order by element_display_id loop
    for v_floor in 1 .. coalesce(b.balcony_layers, 0) loop
      for v_room in 1 .. coalesce(e.element_familys, 0) loop
        v_room_no := v_floor::varchar || lpad(v_room::varchar, 2, '0');
        if not exists (select 1 from bas_houses
                        where balcony_id = v_balcony_id and element = e.element_display_id
                          and room_no = v_room_no and coalesce(delete_flag, 0) = 0) then
          insert into bas_houses (houses_id, houses_display_id, houses_name, balcony_id, room_no, element,
                                  status, delete_flag, oper_id, oper_time, obj_id)
          values (nextval('s_bas_houses'),
                  b.balcony_display_id || '-' || e.element_display_id || '-' || v_room_no,
                  b.balcony_name || '-' || e.element_display_id || '-' || v_room_no,
                  v_balcony_id, v_room_no, e.element_display_id,
                  0, 0, v_oper_id, to_char(localtimestamp, 'yyyyMMddHH24miss'), v_objid);
        end if;
      end loop;
    end loop;
  end loop;
  select count(*) into v_rtn from bas_houses
   where balcony_id = v_balcony_id and coalesce(delete_flag, 0) = 0;
end;
$$;

-- Oracle converts a character operand of + to a number (PRO CONTRACT_PLANDAL.MergeCONTRACT_PLAN:
-- to_char(max(plan_display_id)+1) on the varchar display code); PostgreSQL needs the operator.
create function text_plus_numeric(text, numeric) returns numeric language sql immutable as 'select $1::numeric + $2';
create operator + (leftarg = text, rightarg = numeric, function = text_plus_numeric);
-- Oracle also converts a character operand compared with a number (INFODAL.GetAllINFOListByPARTNERB_UNIT:
-- substr(a.partnera_unit, 1, instr(a.partnera_unit, '|', 1, 1) - 1) = c.supply_id); '' is NULL there.
create function text_eq_integer(text, integer) returns boolean language sql immutable as 'select nullif($1, '''')::numeric = $2';
create operator = (leftarg = text, rightarg = integer, function = text_eq_integer);
-- and the other way round (INFODAL.GetAllINFOListByIDToZC: supply_id = SUBSTR(a.partnerb_unit, 0, INSTR(a.partnerb_unit, '|', 1) - 1)).
create function integer_eq_text(integer, text) returns boolean language sql immutable as 'select $1 = nullif($2, '''')::numeric';
create operator = (leftarg = integer, rightarg = text, function = integer_eq_text);

-- First-start rows. User 0 is the system operator the code records itself (OBJ_USER_ROLEDAL.UpdateOBJ_USER_ROLE
-- writes oper_id 0; the BLLs look the operator's name up); it has no password, so nobody logs in as it.
-- BASService.GetUserLogin reads system parameters 1 (zt_id, the NC 账套) and 4 (ftp_info) for every login.
insert into bas_user (user_id, delete_flag, user_name, login_name, isleave) values (0, 0, 'system', '系统', 0);
insert into bas_sys_params (param_id, delete_flag, param_name, param_value, param_desc, oper_id)
values (1, 0, 'zt_id', '', '账套', 0), (4, 0, 'ftp_info', '', 'ftp信息', 0);
select setval('s_bas_sys_params', 4);
