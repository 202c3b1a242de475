-- Schema of the MySQL/MariaDB database `pk10` that PK10 (PK10) reads through DatabaseClient.
-- Load with: mysql -u root < PK10/pk10.sql   (App.config's "pk10" connection string names the server).
CREATE DATABASE IF NOT EXISTS `pk10` DEFAULT CHARACTER SET utf8mb4;
USE `pk10`;

-- Draws; the program reads them in qishu order (the primary key) and keeps the newest 2000.
CREATE TABLE IF NOT EXISTS `pk10_data` (
  `qishu` INT NOT NULL PRIMARY KEY,
  `ball_1` INT NOT NULL, `ball_2` INT NOT NULL, `ball_3` INT NOT NULL, `ball_4` INT NOT NULL, `ball_5` INT NOT NULL,
  `ball_6` INT NOT NULL, `ball_7` INT NOT NULL, `ball_8` INT NOT NULL, `ball_9` INT NOT NULL, `ball_10` INT NOT NULL,
  `datetime` DATETIME NOT NULL
);

-- Cloud plans: Plans_name and Plans_parameter are parallel '|' lists, each parameter group wrapped, e.g. (s1,s2,...,dmnum,cycle).
CREATE TABLE IF NOT EXISTS `yun_plan` (
  `Name` VARCHAR(64) NOT NULL PRIMARY KEY,
  `Plans_name` TEXT NOT NULL,
  `Plans_parameter` TEXT NOT NULL
);

-- Self plans of a group (belongto = the group owner's username); the four plan columns are parallel '|' lists.
CREATE TABLE IF NOT EXISTS `self_plan` (
  `Name` VARCHAR(64) NOT NULL,
  `Plans_name` TEXT NOT NULL,
  `Plans_othername` TEXT NOT NULL,
  `Plans_parameter` TEXT NOT NULL,
  `is_onlynew` TEXT NOT NULL,
  `belongto` VARCHAR(64) NOT NULL,
  PRIMARY KEY (`belongto`, `Name`)
);

-- Users: level 0 single user, 2 standalone; purchase_length in days, -1 unlimited (fields of UserInfo, filled at login).
CREATE TABLE IF NOT EXISTS `pk10_user` (
  `uid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `username` VARCHAR(64) NOT NULL UNIQUE,
  `password` VARCHAR(128) NOT NULL,
  `level` INT NOT NULL DEFAULT 0,
  `belongto` VARCHAR(64) NOT NULL,
  `purchase_datetime` DATETIME NOT NULL,
  `purchase_length` INT NOT NULL DEFAULT 0,
  `is_forbidden` TINYINT(1) NOT NULL DEFAULT 0,
  `is_online` TINYINT(1) NOT NULL DEFAULT 0,
  `login_time` DATETIME NULL,
  `login_ip` VARCHAR(64) NULL
);

-- Groups (qunzhu = the owner's username) and their notice.
CREATE TABLE IF NOT EXISTS `qun_info` (
  `qunzhu` VARCHAR(64) NOT NULL PRIMARY KEY,
  `qun_Ads` TEXT NOT NULL,
  `qun_size` INT NOT NULL,
  `qun_members_count` INT NOT NULL
);

-- Newest program version "major.minor"; is_mandatory 1 forces the update.
CREATE TABLE IF NOT EXISTS `version` (
  `version` VARCHAR(16) NOT NULL,
  `is_mandatory` INT NOT NULL DEFAULT 0
);
-- The start reads its first row: the current version, no forced update.
INSERT INTO `version` (`version`, `is_mandatory`) SELECT '1.4', 0 FROM DUAL WHERE NOT EXISTS (SELECT * FROM `version`);

-- Announcements: type 0 always shown, type 1 for seven days after published_datetime (unix seconds).
CREATE TABLE IF NOT EXISTS `message` (
  `type` INT NOT NULL,
  `published_datetime` INT NOT NULL,
  `message` TEXT NOT NULL
);
