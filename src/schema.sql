create table User(Username text primary key not null, Password text not null, Power text not null);
insert into User values('admin', 'admin', '管理员');
create table Company(Name text primary key not null);
create table Paytype(Name text primary key not null);
create table Remark(Name text primary key not null);
create table Status(Name text primary key not null);
create table Translate(Source text primary key not null, Target text);
create table Room(RoomNo text primary key not null, Remark text);
create table Tenant(Name text primary key not null, Phone text, RoomNo text);
create table Template(Name text primary key not null, Content text);
insert into Template values('默认模板', '收  据
单据编号:{ReceiptNo}    日期:{ReceiptDate}
今收到 {Room} 房客 {Tenant} 交来 {Item}
金额:{Amount} 元    收款方式:{Paytype}
备注:{Remark}
{Company}    经办人:{Operator}');
create table Receipt(Id integer primary key autoincrement, ReceiptNo text unique not null, ReceiptDate text not null, Company text, Room text,
    Tenant text, Paytype text, Item text, Amount real, Status text, Remark text, Operator text, IsDeleted integer not null default 0);
