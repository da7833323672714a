-- Update of type 1 (the Vod3update database), read by DownloadClass as gb2312.
CREATE TABLE IF NOT EXISTS VodUpdate (Id INTEGER PRIMARY KEY, Title TEXT, FileName TEXT);
INSERT OR REPLACE INTO VodUpdate (Id, Title, FileName) VALUES (1, '第一课 认识数字', 'lesson1.txt');
INSERT OR REPLACE INTO VodUpdate (Id, Title, FileName) VALUES (2, '第二课 认识颜色', 'lesson2.txt');
