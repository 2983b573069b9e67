-- Schema and seed rows of the selnovia database, for the MariaDB that stands in for the
-- SQL Server host (see stubs/SqlServerStandIn). Load with: mysql selnovia < db/selnovia.sql
-- Re-runnable: every table and view is dropped and created anew.
-- String "dates" are VARCHAR with '' defaults; counters and flags are INT (not TINYINT(1),
-- which MySqlConnector reads as bool); only tb_user.isStart is TINYINT(1).

SET NAMES utf8mb4 COLLATE utf8mb4_unicode_ci;
SET sql_mode = 'STRICT_TRANS_TABLES,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION';
SET FOREIGN_KEY_CHECKS = 0;

DROP VIEW IF EXISTS rpt_history_packing_list, v_customer, v_goods, v_user, v_dictionary, v_dictionary_tree,
    v_genrate_lable_detail, v_container, v_container_other, v_packing_list, v_order_packing_list, v_packlist,
    v_warehouse_import_head, v_warehouse_export_head, v_purchase_order_head, v_purchase_order_detail;

DROP TABLE IF EXISTS tb_customer, tb_goods, tb_dictionary, tb_user, tb_department, tb_user_group,
    tb_user_group_fun, tb_sysfun, tb_setting, tb_para, tb_lable_para, tb_lable_print_info,
    tb_genrate_lable_head, tb_genrate_lable_detail, tb_container, tb_container_other, tb_packing_list,
    tb_order_packing_list, tb_packlist, tb_warehouse_import_head, tb_warehouse_export_head,
    tb_warehouse_import_detail, tb_goods_type, tb_location, tb_purchase_order_head,
    tb_purchase_order_detail, tb_client_sysInfo, tb_op_sysInfo, tb_operation_errLog, tb_data_transfer,
    tb_baobei;

-- ---------------------------------------------------------------------------------------------
-- Tables
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tb_customer (
    id INT AUTO_INCREMENT PRIMARY KEY,
    state INT DEFAULT 0,
    utype VARCHAR(20),
    customerTypeId INT DEFAULT 0,
    ucode VARCHAR(100),
    uname VARCHAR(100),
    pinyin VARCHAR(50),
    contact VARCHAR(50),
    tel VARCHAR(50),
    fax VARCHAR(50),
    email VARCHAR(50),
    address VARCHAR(200),
    customerAreaId INT DEFAULT 0,
    userId INT DEFAULT 0,
    remark VARCHAR(500),
    stockList VARCHAR(500),
    isSystemSet INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL,
    KEY ix_customer_ucode (ucode),
    KEY ix_customer_uname (uname)
);

CREATE TABLE tb_goods (
    id INT AUTO_INCREMENT PRIMARY KEY,
    state INT DEFAULT 0,
    goodsCode VARCHAR(50),
    barCode VARCHAR(50),
    goodsName VARCHAR(100),
    picName VARCHAR(100),
    supplierInfo VARCHAR(50),
    pinyin VARCHAR(50),
    descriptionCN VARCHAR(500),
    ucolor VARCHAR(50),
    usize VARCHAR(50),
    goodsTypeId INT DEFAULT 0,
    customerId INT DEFAULT 0,
    unit VARCHAR(50),
    packQty DECIMAL(18,4) DEFAULT 0,
    minWeight DECIMAL(18,4) DEFAULT 0,
    inprice DECIMAL(18,4) DEFAULT 0,
    saleprice DECIMAL(18,4) DEFAULT 0,
    marketPrice DECIMAL(18,4) DEFAULT 0,
    stockQty DECIMAL(18,4) DEFAULT 0,
    upQty DECIMAL(18,4) DEFAULT 0,
    downQty DECIMAL(18,4) DEFAULT 0,
    remark VARCHAR(500),
    url VARCHAR(200),
    isPrint INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL,
    description VARCHAR(200),
    custom1 VARCHAR(200),
    custom2 VARCHAR(200),
    custom3 VARCHAR(200),
    KEY ix_goods_goodsCode (goodsCode)
);

-- goods types, customer types, customer areas and the user groups (utype 'userGroup')
CREATE TABLE tb_dictionary (
    id INT AUTO_INCREMENT PRIMARY KEY,
    utype VARCHAR(50),
    uname VARCHAR(100),
    parentId INT DEFAULT 0,
    orderBy INT DEFAULT 0,
    remark VARCHAR(500),
    isSystemSet INT DEFAULT 0
);

CREATE TABLE tb_user (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uname VARCHAR(50),
    nickName VARCHAR(50),
    pw VARCHAR(100),
    isStart TINYINT(1) DEFAULT 1,
    dictionaryId INT DEFAULT 0,
    sex INT DEFAULT 0,
    tel VARCHAR(50),
    email VARCHAR(50),
    remark VARCHAR(500),
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL,
    departmentId INT NULL,
    userGroupid INT NULL
);

CREATE TABLE tb_department (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uname VARCHAR(100),
    uremark VARCHAR(500)
);

CREATE TABLE tb_user_group (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uname VARCHAR(100),
    uremark VARCHAR(500)
);

CREATE TABLE tb_user_group_fun (
    id INT AUTO_INCREMENT PRIMARY KEY,
    dictionaryId INT DEFAULT 0,
    funCode VARCHAR(50),
    userGroupid INT NULL,
    KEY ix_user_group_fun (dictionaryId, funCode)
);

CREATE TABLE tb_sysfun (
    id INT AUTO_INCREMENT PRIMARY KEY,
    funCode VARCHAR(50),
    displayText VARCHAR(100),
    type INT DEFAULT 0,
    parentId INT DEFAULT 0,
    orderBy INT DEFAULT 0,
    icon VARCHAR(50) DEFAULT '',
    urlLink VARCHAR(200) DEFAULT '',
    TARGET VARCHAR(50) DEFAULT ''
);

CREATE TABLE tb_setting (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uname VARCHAR(100),
    ukey VARCHAR(50),
    uvalue VARCHAR(500),
    description VARCHAR(500),
    KEY ix_setting_ukey (ukey)
);

CREATE TABLE tb_para (
    id INT AUTO_INCREMENT PRIMARY KEY,
    utype VARCHAR(50),
    utitle VARCHAR(100),
    uvalue VARCHAR(200),
    custom1 VARCHAR(200) DEFAULT '',
    isDisplay INT DEFAULT 1
);

CREATE TABLE tb_lable_para (
    id INT AUTO_INCREMENT PRIMARY KEY,
    labName VARCHAR(100),
    paraCode VARCHAR(50),
    paraName VARCHAR(100),
    paraValue VARCHAR(500),
    paraValueSelect VARCHAR(500),
    orderBy INT DEFAULT 0,
    isDisplay INT DEFAULT 1
);

CREATE TABLE tb_lable_print_info (
    id INT AUTO_INCREMENT PRIMARY KEY,
    lableName VARCHAR(100),
    lableFileName VARCHAR(200),
    printCount INT DEFAULT 0,
    printInfo TEXT,
    createTime DATETIME NULL,
    creater VARCHAR(50)
);

CREATE TABLE tb_genrate_lable_head (
    id INT AUTO_INCREMENT PRIMARY KEY,
    docNo VARCHAR(50),
    productCode VARCHAR(50),
    item VARCHAR(50),
    model VARCHAR(50),
    manufacturer VARCHAR(50),
    manufactureDate VARCHAR(10) DEFAULT '',
    origin VARCHAR(50),
    productTypeCode VARCHAR(10),
    supplierCode VARCHAR(10),
    yearCode VARCHAR(10),
    monthCode VARCHAR(10),
    snFrom INT DEFAULT 0,
    snTo INT DEFAULT 0,
    snQty INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    KEY ix_genrate_lable_head_docNo (docNo)
);

CREATE TABLE tb_genrate_lable_detail (
    id INT AUTO_INCREMENT PRIMARY KEY,
    headId INT DEFAULT 0,
    productCode VARCHAR(50),
    item VARCHAR(50),
    model VARCHAR(50),
    manufacturer VARCHAR(50),
    manufactureDate VARCHAR(10) DEFAULT '',
    origin VARCHAR(50),
    SN VARCHAR(100),
    SNText VARCHAR(100) DEFAULT '',
    isPrint INT DEFAULT 0,
    againPrint INT DEFAULT 0,
    creator VARCHAR(50) DEFAULT '',
    createDate VARCHAR(19) DEFAULT '',
    creatorCheck VARCHAR(50) DEFAULT '',
    createDateCheck VARCHAR(19) DEFAULT '',
    errCount INT DEFAULT 0,
    KEY ix_genrate_lable_detail_SN (SN),
    KEY ix_genrate_lable_detail_headId (headId)
);

CREATE TABLE tb_container (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uflg INT DEFAULT 0,
    secCodeIsModel VARCHAR(50),
    boxNo VARCHAR(50),
    boxNoCustom VARCHAR(50),
    parentId INT DEFAULT 0,
    item VARCHAR(50),
    secCode VARCHAR(50),
    lotNo VARCHAR(50),
    model VARCHAR(50),
    packQty INT DEFAULT 0,
    qty INT DEFAULT 0,
    unit VARCHAR(50),
    special VARCHAR(50),
    vendorCode VARCHAR(50),
    barCode1 VARCHAR(100),
    barCode2 VARCHAR(100),
    barCode3 VARCHAR(100),
    isPrint INT DEFAULT 0,
    againPrint INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    creatorCK VARCHAR(50) DEFAULT '',
    createDateCK VARCHAR(19) DEFAULT '',
    batchLotNo VARCHAR(50),
    KEY ix_container_boxNo (boxNo),
    KEY ix_container_boxNoCustom (boxNoCustom),
    KEY ix_container_parentId (parentId),
    KEY ix_container_lotNo (lotNo)
);

CREATE TABLE tb_container_other (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uflg INT DEFAULT 0,
    secCodeIsModel VARCHAR(50),
    boxNo VARCHAR(50),
    parentId INT DEFAULT 0,
    item VARCHAR(50),
    secCode VARCHAR(50),
    lotNo VARCHAR(50),
    model VARCHAR(50),
    packQty INT DEFAULT 0,
    qty INT DEFAULT 0,
    unit VARCHAR(50),
    special VARCHAR(50),
    vendorCode VARCHAR(50),
    barCode1 VARCHAR(100),
    barCode2 VARCHAR(100),
    barCode3 VARCHAR(100),
    customerPN VARCHAR(50),
    manufacturePN VARCHAR(50),
    dateCode VARCHAR(50) DEFAULT '',
    manufacture VARCHAR(50),
    origin VARCHAR(50),
    udate VARCHAR(20) DEFAULT '',
    originCity VARCHAR(50),
    lineName VARCHAR(50),
    isPrint INT DEFAULT 0,
    againPrint INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL
);

CREATE TABLE tb_packing_list (
    id INT AUTO_INCREMENT PRIMARY KEY,
    containerId INT DEFAULT 0,
    SN VARCHAR(100),
    itemName VARCHAR(100),
    qty INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    KEY ix_packing_list_SN (SN),
    KEY ix_packing_list_containerId (containerId)
);

CREATE TABLE tb_order_packing_list (
    id INT AUTO_INCREMENT PRIMARY KEY,
    containerId INT DEFAULT 0,
    orderNo VARCHAR(50),
    goodsId INT DEFAULT 0,
    goodsCode VARCHAR(50),
    SN VARCHAR(100),
    itemName VARCHAR(100),
    qty INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    KEY ix_order_packing_list_SN (SN),
    KEY ix_order_packing_list_containerId (containerId),
    KEY ix_order_packing_list_orderNo (orderNo)
);

CREATE TABLE tb_packlist (
    id INT AUTO_INCREMENT PRIMARY KEY,
    outerCode VARCHAR(50),
    innerCode VARCHAR(50),
    goodsCode VARCHAR(50),
    goodsName VARCHAR(50),
    pinyin VARCHAR(50),
    descriptionCN VARCHAR(500),
    unit VARCHAR(20),
    minWeight DECIMAL(18,4) DEFAULT 0,
    qty DECIMAL(18,4) DEFAULT 0,
    importNo VARCHAR(50),
    inPrice DECIMAL(18,4) DEFAULT 0,
    importRemark VARCHAR(500),
    exportNo VARCHAR(50) DEFAULT '',
    salePrice DECIMAL(18,4) DEFAULT 0,
    exportRemark VARCHAR(500)
);

CREATE TABLE tb_warehouse_import_head (
    id INT AUTO_INCREMENT PRIMARY KEY,
    customerId INT DEFAULT 0,
    poNo VARCHAR(50),
    scanner VARCHAR(50),
    importNo VARCHAR(50),
    importNoOriginal VARCHAR(50),
    isPass INT DEFAULT 0,
    uType INT DEFAULT 0,
    remark VARCHAR(500),
    printCount INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL
);

CREATE TABLE tb_warehouse_export_head (
    id INT AUTO_INCREMENT PRIMARY KEY,
    customerId INT DEFAULT 0,
    salesId INT DEFAULT 0,
    scanner VARCHAR(50),
    exportNo VARCHAR(50),
    customerOrderNo VARCHAR(50),
    isPass INT DEFAULT 0,
    uType INT DEFAULT 0,
    remark VARCHAR(500),
    printCount INT DEFAULT 0,
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL
);

CREATE TABLE tb_warehouse_import_detail (
    id INT AUTO_INCREMENT PRIMARY KEY,
    headId INT DEFAULT 0,
    goodsCode VARCHAR(50),
    goodsName VARCHAR(100),
    description VARCHAR(500),
    unit VARCHAR(20),
    packQty INT DEFAULT 0,
    qty INT DEFAULT 0,
    inPrice DECIMAL(18,4) DEFAULT 0,
    locationCode VARCHAR(50),
    creator VARCHAR(50),
    createTime DATETIME NULL,
    custom1 VARCHAR(200),
    custom2 VARCHAR(200),
    custom3 VARCHAR(200)
);

CREATE TABLE tb_goods_type (
    id INT AUTO_INCREMENT PRIMARY KEY,
    uname VARCHAR(100),
    orderby INT DEFAULT 0,
    parentId INT DEFAULT 0,
    goodsCodeRule VARCHAR(100),
    description VARCHAR(500)
);

CREATE TABLE tb_location (
    id INT AUTO_INCREMENT PRIMARY KEY,
    locationCode VARCHAR(50),
    uname VARCHAR(100),
    capacity INT DEFAULT 0,
    parentId INT DEFAULT 0,
    orderby INT DEFAULT 0,
    isEnable INT DEFAULT 1,
    uremark VARCHAR(500)
);

CREATE TABLE tb_purchase_order_head (
    id INT AUTO_INCREMENT PRIMARY KEY,
    customerId INT DEFAULT 0,
    customerName VARCHAR(100),
    customerCity VARCHAR(100),
    customerWarehouseId INT DEFAULT 0,
    customerWarehouseName VARCHAR(100),
    sysOrderNo VARCHAR(50),
    orderNo VARCHAR(50),
    importWarehouseDate DATETIME NULL,
    sender VARCHAR(50),
    senderTel VARCHAR(50),
    senderAddress VARCHAR(200),
    receiver VARCHAR(50),
    receiverTel VARCHAR(50),
    receiverAddress VARCHAR(200),
    logisticsCompany VARCHAR(50),
    logisticsNo VARCHAR(50),
    yyNo VARCHAR(50),
    yyDate DATETIME NULL,
    yyInWarehouseDate DATETIME NULL,
    statusType INT DEFAULT 0,
    statusTypeName VARCHAR(20),
    remark VARCHAR(500),
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL,
    importDate DATETIME DEFAULT CURRENT_TIMESTAMP,
    importGuid VARCHAR(50),
    importBatchNo VARCHAR(100),
    isPrint INT DEFAULT 0,
    packStateType INT DEFAULT 0,
    KEY ix_purchase_order_head_orderNo (orderNo),
    KEY ix_purchase_order_head_importBatchNo (importBatchNo)
);

CREATE TABLE tb_purchase_order_detail (
    id INT AUTO_INCREMENT PRIMARY KEY,
    groupHead INT DEFAULT 0,
    headId INT DEFAULT 0,
    goodsId INT DEFAULT 0,
    goodsCode VARCHAR(50),
    barCode VARCHAR(50) DEFAULT '',
    goodsName VARCHAR(100),
    unit VARCHAR(20),
    netWeight DECIMAL(18,4) DEFAULT 0,
    grossWeight DECIMAL(18,4) DEFAULT 0,
    purchasePrice DECIMAL(18,4) DEFAULT 0,
    purchaseQty DECIMAL(18,4) DEFAULT 0,
    packQty DECIMAL(18,4) DEFAULT 0,
    purchaseAmount DECIMAL(18,4) DEFAULT 0,
    inWarehouseQty DECIMAL(18,4) DEFAULT 0,
    returnWarehouseQty DECIMAL(18,4) DEFAULT 0,
    supplyRate DECIMAL(18,4) DEFAULT 0,
    remark VARCHAR(500),
    creator VARCHAR(50),
    createDate DATETIME NULL,
    updateLastUser VARCHAR(50),
    updateLastDate DATETIME NULL,
    isPrint INT DEFAULT 0,
    KEY ix_purchase_order_detail_headId (headId)
);

CREATE TABLE tb_client_sysInfo (
    id INT AUTO_INCREMENT PRIMARY KEY,
    optime VARCHAR(19) DEFAULT '',
    oper VARCHAR(50),
    clientSN VARCHAR(100),
    clientRegNo VARCHAR(100),
    isStop INT DEFAULT 0,
    showMsg VARCHAR(500),
    userName VARCHAR(50),
    userTel VARCHAR(50),
    isShow INT DEFAULT 0,
    showMsgContent TEXT
);

CREATE TABLE tb_op_sysInfo (
    id INT AUTO_INCREMENT PRIMARY KEY,
    optime VARCHAR(19) DEFAULT '',
    oper VARCHAR(50),
    model VARCHAR(100),
    userName VARCHAR(50),
    clientSN VARCHAR(100),
    udesc VARCHAR(1000)
);

CREATE TABLE tb_operation_errLog (
    id INT AUTO_INCREMENT PRIMARY KEY,
    operationDate DATETIME NULL,
    operators VARCHAR(50),
    model VARCHAR(200),
    description TEXT
);

CREATE TABLE tb_data_transfer (
    id INT AUTO_INCREMENT PRIMARY KEY,
    utype VARCHAR(50),
    utableName VARCHAR(100),
    creator VARCHAR(50),
    createDate DATETIME NULL
);

CREATE TABLE tb_baobei (
    id INT AUTO_INCREMENT PRIMARY KEY,
    pageIndex INT DEFAULT 0,
    rowNo INT DEFAULT 0,
    baobeiId VARCHAR(50),
    uname VARCHAR(200),
    baobeiUrl VARCHAR(500),
    shopName VARCHAR(100),
    loc VARCHAR(50),
    price DECIMAL(18,4) DEFAULT 0,
    shipmentFee DECIMAL(18,4) DEFAULT 0,
    saleCount INT DEFAULT 0,
    pageUrl VARCHAR(500),
    baobeiHtml LONGTEXT,
    searchNo VARCHAR(50),
    createTime DATETIME NULL,
    flg VARCHAR(20)
);

-- ---------------------------------------------------------------------------------------------
-- Views (reads go through these, writes go to the tables)
-- ---------------------------------------------------------------------------------------------

CREATE VIEW v_customer AS
SELECT c.id, c.state,
       CASE c.state WHEN 0 THEN '有效' WHEN 1 THEN '禁用' ELSE '' END AS stateName,
       c.utype, c.customerTypeId, t.uname AS customerTypeName, c.ucode, c.uname, c.pinyin,
       c.customerAreaId, a.uname AS customerAreaName, c.contact, c.tel, c.fax, c.address, c.email,
       c.userId, u.uname AS userName, c.remark, c.stockList, c.isSystemSet,
       c.creator, c.createDate, c.updateLastUser, c.updateLastDate
FROM tb_customer c
LEFT JOIN tb_dictionary t ON t.id = c.customerTypeId
LEFT JOIN tb_dictionary a ON a.id = c.customerAreaId
LEFT JOIN tb_user u ON u.id = c.userId;

CREATE VIEW v_goods AS
SELECT g.id, g.state,
       CASE g.state WHEN 0 THEN '有效' WHEN 1 THEN '禁用' ELSE '' END AS stateName,
       g.goodsCode, g.barCode, g.goodsName, g.picName, g.supplierInfo, g.pinyin, g.descriptionCN,
       g.ucolor, g.usize, g.goodsTypeId, g.customerId, c.ucode AS customerCode, c.uname AS customerName,
       t.uname AS goodsTypeName, g.unit, g.packQty, g.minWeight, g.inprice, g.saleprice, g.marketPrice,
       g.stockQty, g.upQty, g.downQty, g.remark, g.url, g.creator, g.createDate, g.updateLastUser,
       g.updateLastDate, g.isPrint,
       CASE WHEN IFNULL(g.isPrint, 0) > 0 THEN '已打印' ELSE '未打印' END AS printState
FROM tb_goods g
LEFT JOIN tb_dictionary t ON t.id = g.goodsTypeId
LEFT JOIN tb_customer c ON c.id = g.customerId;

CREATE VIEW v_user AS
SELECT u.id, u.uname, u.nickName, u.pw, u.isStart, u.dictionaryId, u.sex, u.tel, u.email, u.remark,
       u.creator, u.createDate, u.updateLastUser, u.updateLastDate,
       CASE WHEN u.isStart = 1 THEN '启用' ELSE '停用' END AS isStartName,
       CASE u.sex WHEN 0 THEN '男' WHEN 1 THEN '女' ELSE '' END AS sexName,
       d.uname AS departmentName
FROM tb_user u
LEFT JOIN tb_dictionary d ON d.id = u.dictionaryId;

CREATE VIEW v_dictionary AS
SELECT d.id, d.utype, d.uname, d.parentId, p.uname AS parentName, d.orderBy, d.remark, d.isSystemSet
FROM tb_dictionary d
LEFT JOIN tb_dictionary p ON p.id = d.parentId;

CREATE VIEW v_dictionary_tree AS
SELECT d.id, d.utype, d.uname AS uName, d.parentId, p.uname AS parentName, d.orderBy, d.remark,
       d.isSystemSet, d.utype AS uCode,
       (SELECT COUNT(1) FROM tb_dictionary c WHERE c.parentId = d.id) AS totalCount
FROM tb_dictionary d
LEFT JOIN tb_dictionary p ON p.id = d.parentId;

CREATE VIEW v_genrate_lable_detail AS
SELECT d.id, h.docNo, d.headId, d.productCode, d.item, d.model, d.manufacturer, d.manufactureDate,
       d.origin, d.SN, d.SNText, d.isPrint, d.againPrint, d.creator, d.createDate, d.creatorCheck,
       d.createDateCheck, d.errCount
FROM tb_genrate_lable_detail d
LEFT JOIN tb_genrate_lable_head h ON h.id = d.headId;

CREATE VIEW v_container AS
SELECT c.id, c.uflg, c.secCodeIsModel, c.boxNo, c.boxNoCustom, c.parentId, p.boxNo AS parentBoxNo,
       c.item, c.secCode, c.lotNo, o.yyNo, o.yyInWarehouseDate, o.customerCity, o.customerWarehouseName,
       o.customerName, o.receiver, o.receiverTel, c.model, c.packQty, c.qty, c.unit, c.special,
       c.vendorCode, c.barCode1, c.barCode2, c.barCode3,
       (SELECT COUNT(1) FROM tb_container x WHERE x.lotNo = c.lotNo AND x.parentId = 0) AS OrderBoxCount,
       (SELECT COUNT(1) FROM tb_container x WHERE x.parentId = c.id) AS BoxCount,
       (SELECT COUNT(1) FROM tb_order_packing_list x WHERE x.containerId = c.id) AS SNCount,
       (SELECT COUNT(1) FROM tb_packing_list x WHERE x.containerId = c.id) AS SNCount2,
       (SELECT IFNULL(SUM(x.qty), 0) FROM tb_order_packing_list x WHERE x.containerId = c.id) AS BoxGoodsTotalQty,
       c.isPrint, c.againPrint, c.creator, c.createDate, c.creatorCK, c.createDateCK, c.batchLotNo
FROM tb_container c
LEFT JOIN tb_container p ON p.id = c.parentId
LEFT JOIN tb_purchase_order_head o ON o.id = (SELECT MIN(h.id) FROM tb_purchase_order_head h WHERE h.orderNo = c.lotNo);

CREATE VIEW v_container_other AS
SELECT c.id, c.uflg, c.secCodeIsModel, c.boxNo, c.parentId,
       CASE WHEN c.parentId = 0 THEN '外箱' ELSE '内箱' END AS containerName,
       p.boxNo AS parentBoxNo, c.item, c.secCode, c.lotNo, c.model, c.packQty, c.qty, c.unit, c.special,
       c.vendorCode, c.barCode1, c.barCode2, c.barCode3, c.isPrint, c.againPrint, c.customerPN,
       c.manufacturePN, c.dateCode, c.manufacture, c.origin, c.udate, c.originCity, c.lineName,
       c.creator, c.createDate
FROM tb_container_other c
LEFT JOIN tb_container_other p ON p.id = c.parentId;

CREATE VIEW v_packing_list AS
SELECT pl.id, pl.containerId, c.lotNo, c.boxNo, c.boxNoCustom, c.parentId, p.lotNo AS parentLotNo,
       p.boxNo AS parentBoxNo, pl.SN, pl.itemName, pl.qty, g.SNText, g.productCode, g.item, g.model,
       g.manufacturer, g.manufactureDate, g.origin, g.isPrint, pl.creator, pl.createDate, c.creatorCK,
       c.createDateCK
FROM tb_packing_list pl
LEFT JOIN tb_container c ON c.id = pl.containerId
LEFT JOIN tb_container p ON p.id = c.parentId
LEFT JOIN tb_genrate_lable_detail g ON g.id = (SELECT MIN(x.id) FROM tb_genrate_lable_detail x WHERE x.SN = pl.SN);

CREATE VIEW v_order_packing_list AS
SELECT o.id, o.containerId, o.orderNo, o.goodsId, o.goodsCode, c.lotNo, c.boxNo, c.boxNoCustom,
       c.parentId, p.lotNo AS parentLotNo, p.boxNo AS parentBoxNo, o.SN, o.itemName, o.qty, g.SNText,
       g.productCode, g.item, g.model, g.manufacturer, g.manufactureDate, g.origin, g.isPrint,
       o.creator, o.createDate, c.creatorCK, c.createDateCK
FROM tb_order_packing_list o
LEFT JOIN tb_container c ON c.id = o.containerId
LEFT JOIN tb_container p ON p.id = c.parentId
LEFT JOIN tb_genrate_lable_detail g ON g.id = (SELECT MIN(x.id) FROM tb_genrate_lable_detail x WHERE x.SN = o.SN);

CREATE VIEW v_packlist AS
SELECT p.id, p.importNo, ih.customerId AS supplierId, sc.uname AS supplierName, ih.scanner AS inScanner,
       ih.createDate AS increateDate, p.outerCode, p.innerCode, p.goodsCode, p.goodsName, p.pinyin,
       p.descriptionCN, p.unit, p.minWeight, p.qty, p.inPrice, p.qty * p.inPrice AS totalInAmount,
       p.qty * p.salePrice AS totalOutAmount, p.qty * p.salePrice - p.qty * p.inPrice AS totalProfit,
       p.salePrice, p.exportNo, eh.customerId, ec.uname AS customerName, eh.scanner AS outScanner,
       eh.createDate AS outcreateDate, eh.salesId, su.uname AS salesName, p.importRemark, p.exportRemark,
       CASE WHEN IFNULL(p.exportNo, '') = '' THEN '在库' ELSE '已出库' END AS state,
       ih.id AS importHeadId, eh.id AS exportHeadId
FROM tb_packlist p
LEFT JOIN tb_warehouse_import_head ih ON ih.importNo = p.importNo
LEFT JOIN tb_customer sc ON sc.id = ih.customerId
LEFT JOIN tb_warehouse_export_head eh ON eh.exportNo = p.exportNo AND p.exportNo <> ''
LEFT JOIN tb_customer ec ON ec.id = eh.customerId
LEFT JOIN tb_user su ON su.id = eh.salesId;

CREATE VIEW v_warehouse_import_head AS
SELECT h.id, h.customerId, c.ucode AS customerCode, c.uname AS customerName, c.contact AS customerContact,
       c.pinyin AS customerPY, c.address, h.poNo, h.scanner, h.importNo, h.importNoOriginal, h.isPass,
       h.uType, CASE h.uType WHEN 0 THEN '采购入库' WHEN 1 THEN '退货入库' ELSE '' END AS uTypeName,
       h.remark, h.printCount, h.creator, h.createDate, h.updateLastUser, h.updateLastDate,
       (SELECT COUNT(DISTINCT x.outerCode) FROM tb_packlist x WHERE x.importNo = h.importNo) AS outerCodeQty,
       (SELECT COUNT(DISTINCT x.innerCode) FROM tb_packlist x WHERE x.importNo = h.importNo) AS innerCodeQty
FROM tb_warehouse_import_head h
LEFT JOIN tb_customer c ON c.id = h.customerId;

CREATE VIEW v_warehouse_export_head AS
SELECT h.id, h.customerId, c.ucode AS customerCode, c.uname AS customerName, c.contact AS customerContact,
       c.pinyin AS customerPY, h.salesId, u.uname AS salesName, c.address, h.scanner, h.exportNo,
       h.customerOrderNo, h.isPass, h.uType,
       CASE h.uType WHEN 0 THEN '销售出库' WHEN 1 THEN '退货出库' ELSE '' END AS uTypeName,
       h.remark, h.printCount, h.creator, h.createDate, h.updateLastUser, h.updateLastDate,
       (SELECT COUNT(DISTINCT x.outerCode) FROM tb_packlist x WHERE x.exportNo = h.exportNo) AS outerCodeQty,
       (SELECT COUNT(DISTINCT x.innerCode) FROM tb_packlist x WHERE x.exportNo = h.exportNo) AS innerCodeQty
FROM tb_warehouse_export_head h
LEFT JOIN tb_customer c ON c.id = h.customerId
LEFT JOIN tb_user u ON u.id = h.salesId;

CREATE VIEW v_purchase_order_head AS
SELECT h.id, h.customerId, h.customerName, c.contact, h.customerCity, h.customerWarehouseId,
       h.customerWarehouseName, h.sysOrderNo, h.orderNo, CONCAT('*', h.orderNo, '*') AS orderNoBarCode,
       h.importWarehouseDate, h.sender, h.senderTel, h.senderAddress, h.receiver, h.receiverTel,
       h.receiverAddress, h.logisticsCompany, h.logisticsNo, h.yyNo, h.yyDate, h.yyInWarehouseDate,
       h.statusType, h.statusTypeName, h.remark, h.creator, h.createDate, h.updateLastUser, h.updateLastDate,
       (SELECT COUNT(1) FROM tb_purchase_order_detail d WHERE d.headId = h.id) AS pzQty,
       (SELECT IFNULL(SUM(d.purchaseQty), 0) FROM tb_purchase_order_detail d WHERE d.headId = h.id) AS purchaseTotalQty,
       (SELECT IFNULL(SUM(o.qty), 0) FROM tb_order_packing_list o WHERE o.orderNo = h.orderNo) AS packTotalQty,
       (SELECT IFNULL(SUM(d.purchaseQty), 0) FROM tb_purchase_order_detail d WHERE d.headId = h.id)
         - (SELECT IFNULL(SUM(o.qty), 0) FROM tb_order_packing_list o WHERE o.orderNo = h.orderNo) AS purchaseBalanceQty,
       (SELECT IFNULL(SUM(d.purchaseAmount), 0) FROM tb_purchase_order_detail d WHERE d.headId = h.id) AS orderAmount,
       h.importDate, h.importGuid, h.importBatchNo,
       (SELECT COUNT(1) FROM tb_container x WHERE x.lotNo = h.orderNo) AS boxQty,
       h.isPrint, CASE WHEN IFNULL(h.isPrint, 0) > 0 THEN '已打印' ELSE '未打印' END AS printState,
       h.packStateType,
       CASE h.packStateType WHEN 0 THEN '待装箱' WHEN 1 THEN '装箱中' WHEN 2 THEN '装箱完成' ELSE '' END AS packStateTypeName
FROM tb_purchase_order_head h
LEFT JOIN tb_customer c ON c.id = h.customerId;

CREATE VIEW v_purchase_order_detail AS
SELECT d.id, d.groupHead, d.headId, d.goodsId, d.barCode, d.goodsCode, d.goodsName, g.descriptionCN,
       g.picName, h.orderNo, h.sysOrderNo, g.supplierInfo, g.state,
       CASE g.state WHEN 0 THEN '有效' WHEN 1 THEN '禁用' ELSE '' END AS stateName,
       h.packStateType, g.url, d.unit, d.netWeight, d.grossWeight, d.purchasePrice, d.purchaseQty,
       d.purchaseQty - (SELECT IFNULL(SUM(o.qty), 0) FROM tb_order_packing_list o
                        WHERE o.orderNo = h.orderNo AND o.goodsId = d.goodsId) AS totalNoPackQty,
       d.packQty, d.purchaseAmount, d.inWarehouseQty,
       (SELECT IFNULL(SUM(o.qty), 0) FROM tb_order_packing_list o
        WHERE o.orderNo = h.orderNo AND o.goodsId = d.goodsId) AS totalpackQty,
       d.returnWarehouseQty,
       d.purchaseQty - (SELECT IFNULL(SUM(o.qty), 0) FROM tb_order_packing_list o
                        WHERE o.orderNo = h.orderNo AND o.goodsId = d.goodsId) AS quejianQty,
       d.supplyRate, d.remark, d.creator, d.createDate, d.updateLastUser, d.updateLastDate, d.isPrint,
       CASE WHEN IFNULL(d.isPrint, 0) > 0 THEN '已打印' ELSE '未打印' END AS printState
FROM tb_purchase_order_detail d
JOIN tb_purchase_order_head h ON h.id = d.headId
LEFT JOIN tb_goods g ON g.id = d.goodsId;

-- packing history: one row per packed serial, order packing and box packing together
CREATE VIEW rpt_history_packing_list AS
SELECT v.id, '订单装箱' AS packType, v.orderNo, h.customerName, v.lotNo, v.boxNo, v.boxNoCustom,
       v.parentBoxNo, v.SN, v.goodsCode, v.itemName, v.qty, v.productCode, v.item, v.model,
       v.manufacturer, v.manufactureDate, v.origin, v.creator, v.createDate, v.creatorCK, v.createDateCK
FROM v_order_packing_list v
LEFT JOIN tb_purchase_order_head h ON h.id = (SELECT MIN(x.id) FROM tb_purchase_order_head x WHERE x.orderNo = v.orderNo)
UNION ALL
SELECT v.id, '装箱' AS packType, v.lotNo AS orderNo, h.customerName, v.lotNo, v.boxNo, v.boxNoCustom,
       v.parentBoxNo, v.SN, '' AS goodsCode, v.itemName, v.qty, v.productCode, v.item, v.model,
       v.manufacturer, v.manufactureDate, v.origin, v.creator, v.createDate, v.creatorCK, v.createDateCK
FROM v_packing_list v
LEFT JOIN tb_purchase_order_head h ON h.id = (SELECT MIN(x.id) FROM tb_purchase_order_head x WHERE x.orderNo = v.lotNo);

-- ---------------------------------------------------------------------------------------------
-- Seed rows
-- ---------------------------------------------------------------------------------------------

-- user group of the administrator, and the system presets the order import needs
INSERT INTO tb_dictionary (id, utype, uname, parentId, orderBy, remark, isSystemSet) VALUES
(1, 'userGroup', '管理员', 0, 1, '系统管理员组', 1),
(2, 'goodsType', '默认类别', 0, 1, '', 1),
(3, 'customerType', '默认客户类型', 0, 1, '', 1),
(4, 'customerArea', '默认区域', 0, 1, '', 1);

INSERT INTO tb_user (id, uname, nickName, pw, isStart, dictionaryId, sex, tel, email, remark, creator, createDate) VALUES
(1, 'admin', '管理员', 'admin', 1, 1, 0, '', '', '', 'system', NOW());

-- menu folders (type 0), menu nodes (type 1) and rights (type 2)
INSERT INTO tb_sysfun (id, funCode, displayText, type, parentId, orderBy, icon, urlLink, TARGET) VALUES
(1, 'BasicData', '基础数据', 0, 0, 10, 'basic', '', ''),
(2, 'PackingMg', '装箱作业', 0, 0, 20, 'folder_add', '', ''),
(3, 'SystemMg', '系统管理', 0, 0, 30, 'system', '', ''),
(11, 'GoodsInfor', '商品信息', 1, 1, 11, 'goto', '', ''),
(12, 'CustomerInfor', '客户信息', 1, 1, 12, 'goto', '', ''),
(13, 'DBdictionary', '数据字典', 1, 1, 13, 'goto', '', ''),
(21, 'ProductLable', '装箱汇总', 1, 2, 21, 'goto', '', ''),
(22, 'ProductPacking', '装箱明细', 1, 2, 22, 'goto', '', ''),
(23, 'ContainerOther_list', '扫描装箱', 1, 2, 23, 'goto', '', ''),
(31, 'UserInfor', '用户信息', 1, 3, 31, 'users', '', ''),
(32, 'FunRight', '权限设置', 1, 3, 32, 'user_edit', '', ''),
(33, 'SystemOption', '设备管理', 1, 3, 33, 'computer', '', ''),
(101, 'OrderInfor', '订单信息', 2, 2, 101, '', '', ''),
(102, 'OrderInfor_Import', '订单导入', 2, 2, 102, '', '', ''),
(103, 'ContainerPacking', '装箱出货', 2, 2, 103, '', '', ''),
(104, 'ContainerPacking_Save', '装箱出货保存', 2, 2, 104, '', '', ''),
(105, 'ContainerPacking_Delete', '装箱出货删除', 2, 2, 105, '', '', ''),
(106, 'packingDetail', '装箱清单', 2, 2, 106, '', '', ''),
(107, 'ProductLableAgainPrint', '标签补打', 2, 21, 107, '', '', ''),
(108, 'GoodsInfor_Save', '商品保存', 2, 11, 108, '', '', ''),
(109, 'GoodsInfor_Delete', '商品删除', 2, 11, 109, '', '', ''),
(110, 'ProductLable_Save', '产品标签保存', 2, 21, 110, '', '', ''),
(111, 'ProductLable_Print', '产品标签打印', 2, 21, 111, '', '', ''),
(112, 'ProductLable_ExportDetail', '产品标签导出明细', 2, 21, 112, '', '', ''),
(113, 'ProductPacking_ScanIn', '扫描装箱', 2, 22, 113, '', '', ''),
(114, 'ProductPacking_ScanOut', '扫描出箱', 2, 22, 114, '', '', '');

INSERT INTO tb_user_group_fun (dictionaryId, funCode)
SELECT 1, funCode FROM tb_sysfun ORDER BY id;

INSERT INTO tb_setting (uname, ukey, uvalue, description) VALUES
('外箱编号', 'BillOfBoxNo', 'YY9XG[yy][mm][sn4]', '[sn4]前须为9位'),
('物料箱号', 'BillOfOtherBoxNo', 'O[yyyy][mm][dd][sn4]', '[sn4]前须为9位'),
('物料批号', 'BillOfOtherLotNo', '[sn3]', '只取序号位数'),
('订单系统编号', 'BillOfPurchaseCode', 'PO[yyyy][mm][dd][sn4]', ''),
('标签生成单号', 'BillOfGenProductDocNo', 'SC[yyyy][mm][dd][sn3]', ''),
('商品图片服务器路径', 'BillOfServerGoodsPicPath', '\\127.0.0.1\pic', '第一段为服务器机器名'),
('用户初始密码', 'txt_UserStartPw', '123456', '');

-- one code per year, one per month
INSERT INTO tb_para (utype, utitle, uvalue, custom1, isDisplay) VALUES
('yearCode', '2017', 'A', '', 1), ('yearCode', '2018', 'B', '', 1), ('yearCode', '2019', 'C', '', 1),
('yearCode', '2020', 'D', '', 1), ('yearCode', '2021', 'E', '', 1), ('yearCode', '2022', 'F', '', 1),
('yearCode', '2023', 'G', '', 1), ('yearCode', '2024', 'H', '', 1), ('yearCode', '2025', 'J', '', 1),
('yearCode', '2026', 'K', '', 1), ('yearCode', '2027', 'L', '', 1), ('yearCode', '2028', 'M', '', 1),
('yearCode', '2029', 'N', '', 1), ('yearCode', '2030', 'P', '', 1), ('yearCode', '2031', 'Q', '', 1),
('yearCode', '2032', 'R', '', 1), ('yearCode', '2033', 'S', '', 1), ('yearCode', '2034', 'T', '', 1),
('yearCode', '2035', 'U', '', 1),
('monthCode', '01', '1', '', 1), ('monthCode', '02', '2', '', 1), ('monthCode', '03', '3', '', 1),
('monthCode', '04', '4', '', 1), ('monthCode', '05', '5', '', 1), ('monthCode', '06', '6', '', 1),
('monthCode', '07', '7', '', 1), ('monthCode', '08', '8', '', 1), ('monthCode', '09', '9', '', 1),
('monthCode', '10', 'A', '', 1), ('monthCode', '11', 'B', '', 1), ('monthCode', '12', 'C', '', 1),
-- product label template lab\product.lab, printed on the CUPS printer PDF
('product_lable', '产品标签', 'product', 'PDF', 1);

SET FOREIGN_KEY_CHECKS = 1;
