-- The program's design database (Database\Easy_Design.mdb in the code). DataModule builds the
-- SQLite file Database/Easy_Design.db from this script on first open, and again whenever this
-- script is newer than the file. One statement per ';'.

-- Target control types (key function types). Column 1 is the Chinese name, column 2 the English
-- name (FrmUVTargets reads them by position).
CREATE TABLE defKeyFunType (KeyFunType INTEGER PRIMARY KEY, FunTypeNameChn TEXT, FunTypeNameEng TEXT);
INSERT INTO defKeyFunType VALUES (0, '无效', 'Invalid');
INSERT INTO defKeyFunType VALUES (85, '场景', 'Scene');
INSERT INTO defKeyFunType VALUES (86, '序列', 'Sequence');
INSERT INTO defKeyFunType VALUES (87, '时间广播', 'Time broadcast');
INSERT INTO defKeyFunType VALUES (88, '通用开关', 'Universal switch');
INSERT INTO defKeyFunType VALUES (89, '单路调节', 'Single channel');
INSERT INTO defKeyFunType VALUES (92, '通道控制', 'Channel control');
INSERT INTO defKeyFunType VALUES (94, '按键使能', 'Enable/disable button');
INSERT INTO defKeyFunType VALUES (95, '面板控制', 'Panel control');
INSERT INTO defKeyFunType VALUES (100, '窗帘开关', 'Curtain switch');
INSERT INTO defKeyFunType VALUES (101, 'GPRS控制', 'GPRS control');
INSERT INTO defKeyFunType VALUES (102, '背景音乐', 'Background music');
INSERT INTO defKeyFunType VALUES (103, '音乐控制', 'Music control');
INSERT INTO defKeyFunType VALUES (104, 'RS232控制', 'RS232 control');

-- Control types offered for dry-contact (input) targets: ids of defKeyFunType.
CREATE TABLE defDryControlType (KeyFunType INTEGER PRIMARY KEY);
INSERT INTO defDryControlType VALUES (0);
INSERT INTO defDryControlType VALUES (85);
INSERT INTO defDryControlType VALUES (86);
INSERT INTO defDryControlType VALUES (88);
INSERT INTO defDryControlType VALUES (89);
INSERT INTO defDryControlType VALUES (92);
INSERT INTO defDryControlType VALUES (100);

-- Key modes of panel keys (RENVETOButton.Mode). The language ini's [keyMode] 000NN names win
-- where present, so the names match the key-mode texts the forms compare against.
CREATE TABLE defButtonMode (ModeID INTEGER PRIMARY KEY, ModeNameChn TEXT, ModeNameEng TEXT);
INSERT INTO defButtonMode VALUES (0, '无效', 'Invalid');
INSERT INTO defButtonMode VALUES (1, '步进模式', 'Step');
INSERT INTO defButtonMode VALUES (2, '开关模式', 'On/Off');
INSERT INTO defButtonMode VALUES (3, '普通模式', 'Normal');
INSERT INTO defButtonMode VALUES (4, '排斥模式', 'Exclusive');
INSERT INTO defButtonMode VALUES (5, '逆变模式', 'Inversion');
INSERT INTO defButtonMode VALUES (6, '合并模式', 'Combination');
INSERT INTO defButtonMode VALUES (7, '连动模式', 'Link');
INSERT INTO defButtonMode VALUES (8, '渐变调光', 'Gradual dimming');
INSERT INTO defButtonMode VALUES (9, '闪烁调光', 'Flash dimming');
INSERT INTO defButtonMode VALUES (10, '日光联动', 'Daylight link');
INSERT INTO defButtonMode VALUES (11, '触发情景', 'Scene trigger');
INSERT INTO defButtonMode VALUES (12, '长短按', 'Short/long press');
INSERT INTO defButtonMode VALUES (13, '严格开关', 'Strict on/off');
INSERT INTO defButtonMode VALUES (14, '延时开关', 'Delayed on/off');
INSERT INTO defButtonMode VALUES (15, '双击模式', 'Double click');
INSERT INTO defButtonMode VALUES (16, '组合开关', 'Combined on/off');
INSERT INTO defButtonMode VALUES (17, '不使用', 'Not used');

-- Key modes of dry-contact inputs (MS04Key.Mode).
CREATE TABLE defDryMode (ModeID INTEGER PRIMARY KEY, ModeNameChn TEXT, ModeNameEng TEXT);
INSERT INTO defDryMode VALUES (0, '触发常开常闭', 'Trigger (NO/NC)');
INSERT INTO defDryMode VALUES (1, '单次开', 'Single on');
INSERT INTO defDryMode VALUES (2, '单次关', 'Single off');
INSERT INTO defDryMode VALUES (3, '开关', 'On/Off');
INSERT INTO defDryMode VALUES (4, '组合开', 'Combination on');
INSERT INTO defDryMode VALUES (5, '组合关', 'Combination off');
INSERT INTO defDryMode VALUES (6, '组合开关', 'Combination on/off');
INSERT INTO defDryMode VALUES (7, '组合触发', 'Combination trigger');
INSERT INTO defDryMode VALUES (8, '双击', 'Double click');
INSERT INTO defDryMode VALUES (9, '干接点', 'Dry contact');
INSERT INTO defDryMode VALUES (10, '电平触发', 'Level trigger');
INSERT INTO defDryMode VALUES (11, '脉冲', 'Pulse');
INSERT INTO defDryMode VALUES (13, '定时', 'Timer');
INSERT INTO defDryMode VALUES (14, '普通开关', 'Normal on/off');
INSERT INTO defDryMode VALUES (15, '长按', 'Long press');
INSERT INTO defDryMode VALUES (16, '短按长按', 'Short/long press');
INSERT INTO defDryMode VALUES (20, '不使用', 'Not used');

-- Texts the code takes by number (CsConst.WholeTextsList[n].sDisplayName).
CREATE TABLE defWholeTexts (TextID INTEGER PRIMARY KEY, TextChn TEXT, TextEng TEXT);
INSERT INTO defWholeTexts VALUES (52, '开关号', 'Switch No.');
INSERT INTO defWholeTexts VALUES (77, '关', 'OFF');
INSERT INTO defWholeTexts VALUES (78, '开', 'ON');
INSERT INTO defWholeTexts VALUES (97, '无效', 'Invalid');
INSERT INTO defWholeTexts VALUES (753, '执行', 'Execute');
INSERT INTO defWholeTexts VALUES (763, '场景', 'Scene');
INSERT INTO defWholeTexts VALUES (810, '全部', 'All');
INSERT INTO defWholeTexts VALUES (1023, '通道', 'Channel');
INSERT INTO defWholeTexts VALUES (1031, '布防', 'Arm');
INSERT INTO defWholeTexts VALUES (1231, '区域', 'Area');
INSERT INTO defWholeTexts VALUES (1249, '火警', 'Fire alarm');
INSERT INTO defWholeTexts VALUES (1311, '运行时间', 'Running time');
INSERT INTO defWholeTexts VALUES (1316, '自动', 'Auto');
INSERT INTO defWholeTexts VALUES (1489, '亮度', 'Level');
INSERT INTO defWholeTexts VALUES (1560, '完成', 'Finished');
INSERT INTO defWholeTexts VALUES (1565, '修改地址失败', 'Modifying the address failed');
INSERT INTO defWholeTexts VALUES (1915, '停止', 'Stop');
INSERT INTO defWholeTexts VALUES (1975, '正在修改地址', 'Modifying the address');
INSERT INTO defWholeTexts VALUES (2326, '撤防', 'Disarm');
INSERT INTO defWholeTexts VALUES (2466, '状态', 'Status');

-- Advanced gateway targets (AdvanceGateway.getMyTableInfo reads both tables by position).
CREATE TABLE AdvanceGatewayTargetInfo (ID INTEGER, NoteInChn TEXT, NoteInEng TEXT, PropertieID INTEGER, PorpertieName TEXT, PorpertieNameEng TEXT, ControlID INTEGER, ChannelHint TEXT, ChannelHintEn TEXT, ValueType TEXT, IsReadonly TEXT, MinValue INTEGER, MaxValue INTEGER);
CREATE TABLE AdvanceGatewayTargetConttrolItem (ID INTEGER, PropertieID INTEGER, ItemCount INTEGER, ContorlName1 TEXT, ContorlName2 TEXT, ContorlName3 TEXT, ContorlName4 TEXT, ContorlName5 TEXT, ContorlName6 TEXT, ContorlName7 TEXT, ContorlName8 TEXT, ControlItemChn TEXT, ControlItemEng TEXT);
