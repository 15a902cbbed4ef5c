-- The site's database, run into a new database. Columns stand in the order the code reads them.
create table T_Users (id int identity(1,1) primary key, stu_user nvarchar(50), stu_pwd nvarchar(100));
create table T_Meeting (m_autoID int identity(1,1) primary key, m_meetingroom nvarchar(50), m_chargedept nvarchar(50),
    m_topicmeeting nvarchar(100), m_naturemeeting nvarchar(50), m_hostmeeting nvarchar(50),
    m_starttime datetime, m_endtime datetime, m_main nvarchar(1000), m_statemeeting bit, m_isdel bit);
create table T_News (n_noticid int identity(1,1) primary key, n_theme nvarchar(100), n_time nvarchar(50),
    n_content nvarchar(4000), n_picture nvarchar(200));
create table T_Geyan (a_ID int identity(1,1) primary key, a_theme nvarchar(100), a_content nvarchar(1000), a_time nvarchar(50));
create table T_Bumen (deptid nvarchar(20) primary key, deptname nvarchar(50), deptintro nvarchar(200));
create table T_Tel (txname nvarchar(50) primary key, txmember nvarchar(50), txuser nvarchar(50), txintro nvarchar(200));
create table T_Car (c_carID nvarchar(20) primary key, c_cartype nvarchar(50), c_driver nvarchar(50), c_stau nvarchar(20));
create table T_YuangongXinxi (userid nvarchar(6) primary key, username nvarchar(50), usersex nvarchar(2),
    userbirthday nvarchar(20), userzhiwei nvarchar(50), userschool nvarchar(50), usertel nvarchar(20));
-- The rooms and the kinds of meeting that MeetCharge.aspx offers.
create table T_Huiyishi (hys_id int identity(1,1) primary key, hys_name nvarchar(50));
create table T_Huiyixingzhi (xz_id int identity(1,1) primary key, xz_name nvarchar(50));
insert into T_Huiyishi (hys_name) values ('第一会议室');
insert into T_Huiyishi (hys_name) values ('第二会议室');
insert into T_Huiyishi (hys_name) values ('多功能厅');
insert into T_Huiyixingzhi (xz_name) values ('例会');
insert into T_Huiyixingzhi (xz_name) values ('专题会议');
insert into T_Huiyixingzhi (xz_name) values ('培训');
