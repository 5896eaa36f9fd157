-- Demo rows for the example's README commands (product 7); load once: mysql -ubackend -pbackend -h127.0.0.1 backend < demo.sql
INSERT IGNORE INTO ProductInfo(nSoftId,sSoftName,sCurVer,sTryLenth,sAppName) VALUES(7,'Demo','1.2.0','2','Foo');
INSERT IGNORE INTO Product2024(nSoftId,sCurVer,nAutoLic,sAppName) VALUES(7,'2.1.0',1,'FooApp_V');
INSERT IGNORE INTO Trial(nSoftId,sLicense,nDays) VALUES(7,'test-demo',3);
INSERT IGNORE INTO License(nSoftId,sLicense,nDays,nDevNum) VALUES(7,'20DEMO0001',30,1),(7,'20DEMO0002',365,1);
INSERT INTO Bader(sMacId) SELECT 'BAD-MAC' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Bader WHERE sMacId='BAD-MAC');
INSERT INTO BaderRule(nSoftId,sMacId,sValue) SELECT 7,'STOP-MAC','nostart' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM BaderRule WHERE sMacId='STOP-MAC');
INSERT INTO Video(sVideoCat,sVideoUrl) SELECT '7','http://127.0.0.1:8765/help.mp4' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Video WHERE sVideoCat='7');
INSERT INTO XianData(sCityNameStd,sXianName) SELECT c,x FROM (SELECT '杭州市' c,'西湖区' x UNION ALL SELECT '杭州市','余杭区') t
  WHERE NOT EXISTS (SELECT 1 FROM XianData WHERE sCityNameStd='杭州市');
